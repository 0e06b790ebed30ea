/*
 * Holds an ID and a name for a level type, with a nullable lImportance and a comment string.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ListThresholdLevelTypeResult
{
    public int lThresholdLevelTypeID { get; set; }
    public string sThresholdLevelType { get; set; }
    public int? lImportance { get; set; }
    public string sComment { get; set; }
}
