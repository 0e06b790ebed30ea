/*
 * Plain values pairing lFilterListId and sFilterValue with an lThresholdRuleId; no logic.
 */
namespace RENBEBEX.DAL.Results.Thresholds
{
    public class ThresholdRuleFilterListResult
    {
        public int lFilterListId { get; set; }
        public string sFilterValue { get; set; }
        public int lThresholdRuleId { get; set; }
    }
}
