/*
 * Maps a sample point id to optional comparison and filter sample point ids.
 */
namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdRuleSamplePoint
    {
        public int SamplePointId { get; set; }

        public int? ComparisonSamplePointId { get; set; }

        public int? FilterSamplePointId { get; set; }
    }
}
