/*
 * Links a calculation suite id to a calculation id and a name that defaults to empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationSuiteGeneralCalculationResult
{
    public int lCalcSuiteId { get; set; }
    public int lCalcId { get; set; }
    public string sCalcName { get; set; } = string.Empty;
}
