/*
 * One table entry. SamplePointId and both bounds may be null, but VariableId always holds a value.
 */
namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdTableValue
    {
        public int? SamplePointId { get; set; }
        public int VariableId { get; set; }
        public double? Lower { get; set; }
        public double? Upper { get; set; }
    }
}
