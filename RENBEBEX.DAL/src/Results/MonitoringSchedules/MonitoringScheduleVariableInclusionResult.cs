/*
 * Holds one variable inclusion entry, with the same fields as the exclusion record except its key,
 * lMonitoringScheduleIncludeID, which is spelled with "ID" rather than "Id".
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleVariableInclusionResult
    {
        public int lMonitoringScheduleIncludeID { get; set; }
        public int lVariableId { get; set; }
        public int lSamplePointId { get; set; }
        public int lMonitoringScheduleId { get; set; }
        public bool bImpliedVariable { get; set; }
        public int lSampleTypeId { get; set; }
        public bool bCopyFromSamplePoint { get; set; }
        public bool bInherited { get; set; }
    }
}
