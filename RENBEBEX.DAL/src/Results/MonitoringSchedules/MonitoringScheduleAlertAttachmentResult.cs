/*
 * Links a monitoring schedule id to an object code, a report name and an int event type, with a
 * bInherited flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleAlertAttachmentResult
    {
        public int lMonitoringScheduleId { get; set; }
        public string sObjectCode { get; set; }
        public string sReportName { get; set; }
        public int lEventType { get; set; }
        public bool bInherited { get; set; }
    }
}
