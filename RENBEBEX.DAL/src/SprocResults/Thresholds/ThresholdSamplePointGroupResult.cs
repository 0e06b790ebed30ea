/*
 * Links a threshold ID to a group ID, together with a long name.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ThresholdSamplePointGroupResult
{
    public int lThresholdID { get; set; }
    public int lGroupID { get; set; }
    public string sLongName { get; set; }
}
