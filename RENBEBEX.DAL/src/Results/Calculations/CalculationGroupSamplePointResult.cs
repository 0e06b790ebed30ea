/*
 * Holds a group id and name alongside the bCalcGroup flag; SPTName is null until set.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationGroupSamplePointResult
{
    public bool bCalcGroup { get; set; }
    public int SPTGroupId { get; set; }
    public string SPTName { get; set; }
}
