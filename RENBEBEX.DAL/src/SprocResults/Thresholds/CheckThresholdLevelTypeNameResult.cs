/*
 * Pairs an int level type ID with its name string.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class CheckThresholdLevelTypeNameResult
{
    public int lThresholdLevelTypeId { get; set; }
    public string sThresholdLevelType { get; set; }
}
