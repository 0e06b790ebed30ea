/*
 * Pairs a calculation group id with its long name, which is null until set.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationGroupsForSamplePointResult
{
    public int lCalcGroupId { get; set; }
    public string sLongName { get; set; }
}
