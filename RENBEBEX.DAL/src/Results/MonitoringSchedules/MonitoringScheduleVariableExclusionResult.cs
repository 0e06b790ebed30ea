/*
 * Holds one variable exclusion entry, keyed by its own list id, tying together a variable, a
 * sample point, a schedule and a sample type, with implied-variable, copy and inherited flags.
 * Apart from its key, it matches the inclusion record field for field.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleVariableExclusionResult
    {
        public int lMonitoringScheduleExclusionListId { get; set; }
        public int lVariableId { get; set; }
        public int lSamplePointId { get; set; }
        public int lMonitoringScheduleId { get; set; }
        public bool bImpliedVariable { get; set; }
        public int lSampleTypeId { get; set; }
        public bool bCopyFromSamplePoint { get; set; }
        public bool bInherited { get; set; }
    }
}
