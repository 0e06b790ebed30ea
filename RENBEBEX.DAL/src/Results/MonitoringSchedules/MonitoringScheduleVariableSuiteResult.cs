/*
 * Links a monitoring schedule id to a suite id and its long name, with a bInherited flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleVariableSuiteResult
    {
        public int lMonitoringScheduleId { get; set; }
        public int lSuiteId { get; set; }
        public string sLongName { get; set; }
        public bool bInherited { get; set; }
    }
}
