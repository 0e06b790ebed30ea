/*
 * Links one calculation to one variable. lMappedVariableId and sUnit are nullable, so a row may
 * lack either one.
 */
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationVariableResult
    {
        public int lCalcVariableId { get; set; }
        public int lCalcId { get; set; }
        public int lVariableId { get; set; }
        public int? lMappedVariableId { get; set; }
        public string sLongName { get; set; }
        public string? sUnit { get; set; }
    }
}
