/*
 * Holds one exclusion entry, keyed by its own id, tying together a schedule, a sample point, a
 * test cost and a sample type, with copy and inherited flags. Field for field it matches the
 * inclusion record, apart from the name of its key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleSampleTemplateExclusionResult
    {
        public int lTestCostExcludeId { get; set; }
        public int lMonitoringScheduleId { get; set; }
        public int lSamplePointId { get; set; }
        public int lTestCostId { get; set; }
        public int lSampleTypeId { get; set; }
        public bool bCopyFromSamplePoint { get; set; }
        public bool bInherited { get; set; }
    }
}
