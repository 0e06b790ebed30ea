/*
 * Pairs a calculation suite id with a name that is null until set.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationSuiteListResult
{
    public int lCalcSuiteID { get; set; }
    public string sName { get; set; }
}
