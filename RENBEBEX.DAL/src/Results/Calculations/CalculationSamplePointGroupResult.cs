/*
 * Links a sample point group id to a calculation id, with the group's long name null until set.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationSamplePointGroupResult
{
    public int lGroupId { get; set; }
    public int lCalcId { get; set; }
    public string sLongName { get; set; }
}
