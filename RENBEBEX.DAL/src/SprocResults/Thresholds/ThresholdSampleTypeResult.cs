/*
 * Pairs an int sample type ID with its name string.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ThresholdSampleTypeResult
{
    public int lSampleTypeID { get; set; }
    public string sSampleType { get; set; }
}
