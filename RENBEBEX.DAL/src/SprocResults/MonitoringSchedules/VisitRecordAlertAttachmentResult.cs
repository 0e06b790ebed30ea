/*
 * Links a visit id to an object code, report name and integer event type; both strings start null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordAlertAttachmentResult
    {
        public int    lVisitRecordId  { get; set; }
        public string sObjectCode     { get; set; } = null!;
        public string sReportName     { get; set; } = null!;
        public int    lEventType      { get; set; }
    }
}
