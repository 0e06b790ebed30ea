/*
 * Two plain values; lSampleTypeID defaults to 0 and sSampleType to null.
 */
namespace RENBEBEX.DAL.Results.Thresholds
{
    public class ThresholdSampleTypeResult
    {
        public int lSampleTypeID { get; set; }
        public string sSampleType { get; set; }
    }
}
