/*
 * Ties a schedule id to a suite id, its long name and an inherited flag; the name starts null
 * until set.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleVariableSuiteResult
    {
        public int    lMonitoringScheduleId  { get; set; }
        public int    lSuiteId               { get; set; }
        public string sLongName              { get; set; } = null!;
        public bool   bInherited             { get; set; }
    }
}
