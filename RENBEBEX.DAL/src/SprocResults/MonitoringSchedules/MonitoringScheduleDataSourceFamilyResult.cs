/*
 * Ties a schedule id to a source-group id, its long name and an inherited flag; the name starts
 * null until set.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleDataSourceFamilyResult
    {
        public int    lMonitoringScheduleId   { get; set; }
        public int    lSourceGroupId          { get; set; }
        public string sLongName               { get; set; } = null!;
        public bool   bInherited              { get; set; }
    }
}
