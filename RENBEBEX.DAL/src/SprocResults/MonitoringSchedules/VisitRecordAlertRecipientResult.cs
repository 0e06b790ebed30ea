/*
 * Holds a formatted email, a contact id and five alert settings as bools, unlike the byte settings
 * on the schedule recipient; the email starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordAlertRecipientResult
    {
        public string sFormattedEmail     { get; set; } = null!;
        public int    lContactId          { get; set; }
        public bool   bReminder           { get; set; }
        public bool   bSamplingComplete   { get; set; }
        public bool   bMissingSamples     { get; set; }
        public bool   bMissingResults     { get; set; }
        public bool   bStatusReport       { get; set; }
    }
}
