/*
 * Holds one calculation id and its name, which may be null.
 */
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationsForSamplePointResult
    {
        public int CalcId { get; set; }
        public string? CalcName { get; set; }
    }
}
