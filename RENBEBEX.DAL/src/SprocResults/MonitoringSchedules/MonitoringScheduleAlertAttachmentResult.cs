/*
 * Links a schedule id to an object code, report name, integer event type and inherited flag; both
 * strings start null until set.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleAlertAttachmentResult
    {
        public int    lMonitoringScheduleId { get; set; }
        public string sObjectCode           { get; set; } = null!;
        public string sReportName           { get; set; } = null!;
        public int    lEventType            { get; set; }
        public bool   bInherited            { get; set; }
    }
}
