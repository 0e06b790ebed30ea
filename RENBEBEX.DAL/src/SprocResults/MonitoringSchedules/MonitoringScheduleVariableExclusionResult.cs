/*
 * Holds one variable exclusion keyed by its own list id, tying a variable, sample point, schedule
 * and sample type together. Three flags mark an implied variable, copying from the sample point
 * and inheritance.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleVariableExclusionResult
    {
        public int  lMonitoringScheduleExclusionListId  { get; set; }
        public int  lVariableId                         { get; set; }
        public int  lSamplePointId                      { get; set; }
        public int  lMonitoringScheduleId               { get; set; }
        public bool bImpliedVariable                    { get; set; }
        public int  lSampleTypeId                       { get; set; }
        public bool bCopyFromSamplePoint                { get; set; }
        public bool bInherited                          { get; set; }
    }
}
