/*
 * Holds a sample point id with site and point long names, an int order and a bInherited flag; it
 * carries no schedule id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleSamplePointResult
    {
        public int lSamplePointId { get; set; }
        public string sSiteLongName { get; set; }
        public string sLongName { get; set; }
        public int lOrder { get; set; }
        public bool bInherited { get; set; }
    }
}
