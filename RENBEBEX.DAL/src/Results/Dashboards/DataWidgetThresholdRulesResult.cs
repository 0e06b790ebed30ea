/*
 * Carries a single threshold rule id and nothing else.
 */
namespace RENBEBEX.DAL.Results.Dashboards;

public class DataWidgetThresholdRulesResult
{
    public int lThresholdRuleId { get; set; }
}
