/*
 * One schedule entry in a folder list, as a key and value pair with inactive, in-hierarchy and ad
 * hoc flags.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;

public class MonitoringScheduleFolderItemResponse
{
    public int Key { get; set; }
    public string? Value { get; set; }
    public bool IsInactive { get; set; }
    public bool IsInAHierarchy { get; set; }
    public bool IsAdHoc { get; set; }
}
