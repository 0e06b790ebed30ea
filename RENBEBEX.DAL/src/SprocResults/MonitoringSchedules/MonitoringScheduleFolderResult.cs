/*
 * Holds a folder id and folder name; the name starts null until assigned.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleFolderResult
    {
        public int      lMonitoringScheduleFolderID { get; set; }
        public string   sFolderName                { get; set; } = null!;
    }
}
