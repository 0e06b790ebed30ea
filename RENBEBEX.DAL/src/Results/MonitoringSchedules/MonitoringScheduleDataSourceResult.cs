/*
 * Links a monitoring schedule id to a source id and its name, with a bInherited flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleDataSourceResult
    {
        public int lMonitoringScheduleId { get; set; }
        public int lSourceId { get; set; }
        public string sName { get; set; }
        public bool bInherited { get; set; }
    }
}
