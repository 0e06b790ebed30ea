/*
 * Holds a schedule id, name and inactive flag; bInAHierarchy is typed int, so callers compare it
 * numerically.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleForFolderResult
    {
        public int   lMonitoringScheduleID { get; set; }
        public string sName                { get; set; } = null!;
        public bool  bInactive             { get; set; }
        public int   bInAHierarchy         { get; set; }
    }
}
