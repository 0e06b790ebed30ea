/*
 * Ties a visit id to a site id and its long name, which starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordSitesResult
    {
        public int    lVisitRecordID  { get; set; }
        public int    lSiteID         { get; set; }
        public string sLongName       { get; set; } = null!;
    }
}
