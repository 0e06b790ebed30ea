/*
 * Adds only a nullable CalcName to what CalculationBase holds.
 */
namespace RENBEBEX.BOL.Domain.Data
{
    public class CalculationChild : CalculationBase
    {
        public string? CalcName { get; set; }
    }
}
