/*
 * Holds a formatted email, a contact id and five alert settings typed byte (0–255), unlike the
 * bool flags on VisitRecordAlertRecipientResult; the email starts null until assigned.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleAlertRecipientResult
    {
        public string sFormattedEmail     { get; set; } = null!;
        public int    lContactId          { get; set; }
        public byte   tReminder           { get; set; }
        public byte   tSamplingComplete   { get; set; }
        public byte   tMissingSamples     { get; set; }
        public byte   tMissingResults     { get; set; }
        public byte   tStatusReport       { get; set; }
    }
}
