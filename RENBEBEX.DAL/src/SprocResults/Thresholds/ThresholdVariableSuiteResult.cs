/*
 * Links a suite ID to a threshold ID, together with a long name.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ThresholdVariableSuiteResult
{
    public int lSuiteID { get; set; }
    public int lThresholdID { get; set; }
    public string sLongName { get; set; }
}
