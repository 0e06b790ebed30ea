/*
 * Returns a missing flag, a validity flag and an optional decimal value.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class ValidateCalculationResponse
{
    public bool Missing { get; set; }
    public bool IsValid { get; set; }
    public decimal? Value { get; set; }
}
