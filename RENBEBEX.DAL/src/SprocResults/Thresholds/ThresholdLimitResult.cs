/*
 * The exceedance ID and the two data IDs are long while the other IDs are int, so assigning one to
 * the other needs an explicit cast. bThresholdBreach is a non-nullable bool, whereas bExceedance
 * and both limits are nullable and may be absent.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ThresholdLimitResult
{
    public long lThresholdExceedanceID { get; set; }
    public long? lCheckedDataID { get; set; }
    public long? lComparedDataID { get; set; }
    public int? lThresholdInstanceID { get; set; }
    public double? dUpperLimit { get; set; }
    public double? dLowerLimit { get; set; }
    public int lThresholdRuleID { get; set; }
    public bool? bExceedance { get; set; }
    public bool bThresholdBreach { get; set; }
    public string sThresholdRuleName { get; set; }
    public string sThresholdLongName { get; set; }
    public int lThresholdID { get; set; }
    public int lThresholdLevelTypeID { get; set; }
    public int lImportance { get; set; }
}
