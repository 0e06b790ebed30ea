/*
 * Links a calculation suite, a calculation and a suite id, with a name.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class CalculationVariableSuiteResult
    {
        public int lCalcSuiteId { get; set; }
        public int lCalcId { get; set; }
        public int lSuiteId { get; set; }
        public string sLongName { get; set; }
    }
}
