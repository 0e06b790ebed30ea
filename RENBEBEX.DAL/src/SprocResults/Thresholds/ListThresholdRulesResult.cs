/*
 * Pairs an int rule ID with the rule name string.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ListThresholdRulesResult
{
    public int lThresholdRuleId { get; set; }
    public string sRuleName { get; set; }
}
