/*
 * Holds one suite inclusion entry, keyed by its own id, tying together a schedule, a sample point,
 * a suite and a sample type, with copy and inherited flags. Apart from its key, it matches the
 * suite exclusion record.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleVariableSuiteInclusionResult
    {
        public int lSuiteIncludeId { get; set; }
        public int lMonitoringScheduleId { get; set; }
        public int lSamplePointId { get; set; }
        public int lSuiteId { get; set; }
        public int lSampleTypeId { get; set; }
        public bool bCopyFromSamplePoint { get; set; }
        public bool bInherited { get; set; }
    }
}
