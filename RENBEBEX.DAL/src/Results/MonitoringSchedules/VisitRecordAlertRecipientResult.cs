/*
 * Holds a contact's formatted email and id, plus six bool flags, one for each alert kind.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class VisitRecordAlertRecipientResult
    {
        public string sFormattedEmail { get; set; }
        public int lContactId { get; set; }
        /// <summary>
        /// These flags are bools, whereas MonitoringScheduleAlertRecipientResult keeps its matching
        /// settings as bytes.
        /// </summary>
        public bool bReminder { get; set; }
        public bool bSamplingComplete { get; set; }
        public bool bMissingSamples { get; set; }
        public bool bMissingResults { get; set; }
        public bool bStatusReport { get; set; }
        public bool bSendFieldReport { get; set; }
    }
}
