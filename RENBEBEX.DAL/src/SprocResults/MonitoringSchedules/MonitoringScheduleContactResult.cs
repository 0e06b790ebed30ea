/*
 * Holds a contact id, name, key and inherited flag; the name and key start null until assigned.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleContactResult
    {
        public int      lContactID { get; set; }
        public string   sName      { get; set; } = null!;
        public string   sKey       { get; set; } = null!;
        public bool     bInherited { get; set; }
    }
}
