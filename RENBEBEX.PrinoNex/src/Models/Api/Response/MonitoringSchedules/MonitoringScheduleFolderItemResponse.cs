/*
 * One monitoring schedule entry in a folder: an int key, a string value, and flags for being
 * inactive or part of a hierarchy.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class MonitoringScheduleFolderItemResponse
    {
        public int Key { get; set; }
        public string Value { get; set; }
        public bool IsInactive { get; set; }
        public bool IsInAHierarchy { get; set; }
    }
}
