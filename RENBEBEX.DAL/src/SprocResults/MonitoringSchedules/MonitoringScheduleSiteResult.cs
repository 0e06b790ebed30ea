/*
 * Holds only a site id and an inherited flag.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleSiteResult
    {
        public int lSiteId     { get; set; }
        public bool bInherited { get; set; }
    }
}
