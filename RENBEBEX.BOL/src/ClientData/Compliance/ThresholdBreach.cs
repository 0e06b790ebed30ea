/*
 * Plain settable record tying a data row ID to a threshold instance, a rule and a breach group
 * number.
 */
namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ThresholdBreach
    {
        public long DataId { get; set; }
        public int ThresholdInstanceId { get; set; }
        public int ThresholdRuleId { get; set; }
        public int ThresholdBreachGroup { get; set; }
    }
}
