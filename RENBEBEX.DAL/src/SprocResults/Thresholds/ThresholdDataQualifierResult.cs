/*
 * Holds a data qualifier ID with its name and description strings, with no behaviour.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ThresholdDataQualifierResult
{
    public int lDataQualifierID { get; set; }
    public string sDataQualifier { get; set; }
    public string sDescription { get; set; }
}
