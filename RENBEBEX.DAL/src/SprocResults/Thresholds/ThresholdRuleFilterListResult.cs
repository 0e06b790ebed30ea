/*
 * Holds a filter list ID, a string filter value and a rule ID.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ThresholdRuleFilterListResult
{
    public int lFilterListId { get; set; }
    public string sFilterValue { get; set; }
    public int lThresholdRuleId { get; set; }
}
