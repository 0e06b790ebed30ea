/*
 * Summarises one rule, with its level type and comparison type names carried as strings beside
 * their IDs. IsInDefaultStatus is an int rather than a bool, so callers compare it to a number.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ThresholdThresholdRuleResult
{
    public int lThresholdRuleId { get; set; }
    public int? lOrder { get; set; }
    public string sRuleName { get; set; }
    public DateTime? dtStartDate { get; set; }
    public DateTime? dtEndDate { get; set; }
    public int? lThresholdLevelTypeId { get; set; }
    public string sThresholdLevelType { get; set; }
    public byte? yComparisonType { get; set; }
    public string sComparisonTypeDescription { get; set; }
    public int IsInDefaultStatus { get; set; }
}
