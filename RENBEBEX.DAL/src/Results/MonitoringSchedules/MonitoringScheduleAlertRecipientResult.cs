/*
 * Holds a contact's formatted email and id, plus six byte-typed settings, one for each alert kind.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleAlertRecipientResult
    {
        public string sFormattedEmail { get; set; }
        public int lContactId { get; set; }
        /// <summary>
        /// These six settings are bytes, not bools as in VisitRecordAlertRecipientResult, so they
        /// can carry any value from 0 to 255.
        /// </summary>
        public byte tReminder { get; set; }
        public byte tSamplingComplete { get; set; }
        public byte tMissingSamples { get; set; }
        public byte tMissingResults { get; set; }
        public byte tStatusReport { get; set; }
        public byte tFieldReport { get; set; }
    }
}
