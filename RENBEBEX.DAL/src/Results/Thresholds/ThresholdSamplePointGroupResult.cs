/*
 * Three plain values: two int ids defaulting to 0 and a string defaulting to null.
 */
namespace RENBEBEX.DAL.Results.Thresholds
{
    public class ThresholdSamplePointGroupResult
    {
        public int lThresholdID { get; set; }
        public int lGroupID { get; set; }
        public string sLongName { get; set; }
    }
}
