/*
 * Links lVisitRecordID to a site id and the site's optional long name.
 */
using RENBEBEX.DAL.Interfaces;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordSitesResult
{
    public int lVisitRecordID { get; set; }
    public int lSiteID { get; set; }
    public string? sLongName { get; set; }
}
