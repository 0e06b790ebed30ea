/*
 * Holds a contact id, name and key; the name and key start null until assigned.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordContactResult
    {
        public int      lContactID { get; set; }
        public string   sName      { get; set; } = null!;
        public string   sKey       { get; set; } = null!;
    }
}
