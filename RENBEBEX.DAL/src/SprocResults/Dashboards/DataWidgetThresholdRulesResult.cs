/*
 * Holds a single threshold rule id per row and no other data.
 */
namespace RENBEBEX.DAL.SprocResults.Dashboards
{
    public class DataWidgetThresholdRulesResult
    {
        public int lThresholdRuleId { get; set; }
    }
}
