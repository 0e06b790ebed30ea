/*
 * Links one calculation id to one sample type id, with a nullable name.
 */
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationSampleTypeResult
    {
        public int lCalcId { get; set; }
        public int lSampleTypeId { get; set; }
        public string? sSampleType { get; set; }
    }
}
