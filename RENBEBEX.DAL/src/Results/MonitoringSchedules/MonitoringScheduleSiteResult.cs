/*
 * Holds a site id with a bInherited flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleSiteResult
    {
        public int lSiteId { get; set; }
        public bool bInherited { get; set; }
    }
}
