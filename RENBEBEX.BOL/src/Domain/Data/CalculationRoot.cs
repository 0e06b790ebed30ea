/*
 * Adds only a nullable Batch string to what CalculationBase holds.
 */
namespace RENBEBEX.BOL.Domain.Data
{
    public class CalculationRoot : CalculationBase
    {
        public string? Batch { get; set; }
    }
}
