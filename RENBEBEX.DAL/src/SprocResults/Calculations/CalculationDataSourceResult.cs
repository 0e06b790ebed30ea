/*
 * Links one calculation id to one source id, with the source name.
 */
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationDataSourceResult
    {
        public int lCalcId { get; set; }
        public int lSourceId { get; set; }
        public string sName { get; set; }
    }
}
