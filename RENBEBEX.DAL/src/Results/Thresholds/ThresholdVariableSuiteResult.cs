/*
 * Three plain values: int ids lSuiteID and lThresholdID, defaulting to 0, plus a name string.
 */
namespace RENBEBEX.DAL.Results.Thresholds
{
    public class ThresholdVariableSuiteResult
    {
        public int lSuiteID { get; set; }
        public int lThresholdID { get; set; }
        public string sLongName { get; set; }
    }
}
