/*
 * sLongName starts as string.Empty, unlike the string members of the other classes here, so it
 * reads empty rather than null unless it is set to null.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ThresholdRuleSamplePointResult
{
    public int lSamplePointId { get; set; }
    public int? lComparisonSamplePointID { get; set; }
    public int? lFilterSamplePointID { get; set; }
    public string sLongName { get; set; } = string.Empty;
}
