/*
 * Carries Missing and IsValid flags and an optional decimal Value.
 */
namespace RENBEBEX.BOL.Domain.Calculations;

public class ValidateCalculationResult
{
    public bool Missing { get; set; }
    public bool IsValid { get; set; }
    public decimal? Value { get; set; }
}
