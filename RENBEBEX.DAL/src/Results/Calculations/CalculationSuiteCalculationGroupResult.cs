/*
 * Pairs a calculation group id with its long name, which defaults to empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationSuiteCalculationGroupResult
{
    public int lCalcGroupID { get; set; }
    public string sLongName { get; set; } = string.Empty;
}
