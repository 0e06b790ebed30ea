/*
 * Pairs a schedule id with a name that starts null until assigned.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class ParentMonitoringScheduleResult
    {
        public int    lMonitoringScheduleId { get; set; }
        public string sName                 { get; set; } = null!;
    }
}
