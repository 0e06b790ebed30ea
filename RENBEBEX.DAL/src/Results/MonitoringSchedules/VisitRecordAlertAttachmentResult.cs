/*
 * Links a visit record id to an object code, a report name and an int event type; unlike the
 * schedule version, it has no inherited flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class VisitRecordAlertAttachmentResult
    {
        public int lVisitRecordId { get; set; }
        public string sObjectCode { get; set; }
        public string sReportName { get; set; }
        public int lEventType { get; set; }
    }
}
