/*
 * Pairs a monitoring schedule id with a name string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleWithDeletedVisitsResult
    {
        public int lMonitoringScheduleId { get; set; }
        public string sName { get; set; }
    }
}
