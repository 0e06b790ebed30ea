/*
 * Plain settable record pairing a checked and a compared data ID with a threshold instance and
 * rule, float lower and upper limits, and the exceedance flag.
 */
namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ThresholdExceedance
    {
        public int thresholdExceedanceId { get; set; }
        public long checkedDataId { get; set; }
        public long comparedDataId { get; set; }
        public int thresholdInstanceId { get; set; }
        public float upperLimit { get; set; }
        public float lowerLimit { get; set; }
        public int thresholdRuleId { get; set; }
        public bool isExceedance { get; set; }
    }
}
