/*
 * Ties a schedule id to a sample point group id, its long name and an inherited flag; the name
 * starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleSamplePointGroupResult
    {
        public int      lMonitoringScheduleId   { get; set; }
        public int      lGroupId                { get; set; }
        public string   sLongName               { get; set; } = null!;
        public bool     bInherited              { get; set; }
    }
}
