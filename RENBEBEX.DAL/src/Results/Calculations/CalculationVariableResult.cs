/*
 * Holds one calculation variable row. Only lMappedVariableId can be null, and the other ids read
 * as 0 when unset.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class CalculationVariableResult
    {
        public int lCalcVariableId { get; set; }
        public int lCalcId { get; set; }
        public int lVariableId { get; set; }
        public int? lMappedVariableId { get; set; }
        public string sLongName { get; set; }
        public string sUnit { get; set; }
    }
}
