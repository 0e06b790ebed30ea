/*
 * Ties a schedule id to a source id, its name and an inherited flag; the name starts null until
 * set.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleDataSourceResult
    {
        public int    lMonitoringScheduleId  { get; set; }
        public int    lSourceId              { get; set; }
        public string sName                  { get; set; } = null!;
        public bool   bInherited             { get; set; }
    }
}
