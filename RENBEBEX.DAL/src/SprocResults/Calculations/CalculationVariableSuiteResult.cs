/*
 * Links one calculation id to one suite id, with the suite's long name.
 */
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationVariableSuiteResult
    {
        public int lCalcSuiteId { get; set; }
        public int lCalcId { get; set; }
        public int lSuiteId { get; set; }
        public string sLongName { get; set; }
    }
}
