/*
 * Ties a schedule and a sample point to a sample type, an order, a site name, a status and a
 * bInherited flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleSamplePointStatusResult
    {
        public int lMonitoringScheduleId { get; set; }
        public int lSamplePointId { get; set; }
        /// <summary>
        /// Only the status is nullable, so an absent status stays null while the other ints read 0
        /// when unset.
        /// </summary>
        public int? lSampleStatus { get; set; }
        public int lSampleTypeId { get; set; }
        public int lOrder { get; set; }
        public string sSiteLongName { get; set; }
        public bool bInherited { get; set; }
    }
}
