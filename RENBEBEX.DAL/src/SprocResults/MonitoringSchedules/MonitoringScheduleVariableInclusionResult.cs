/*
 * Holds one variable inclusion keyed by its own id, with the same variable, sample point, schedule
 * and sample type ids and the same three flags as the exclusion counterpart.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleVariableInclusionResult
    {
        public int  lMonitoringScheduleIncludeID  { get; set; }
        public int  lVariableId                   { get; set; }
        public int  lSamplePointId                { get; set; }
        public int  lMonitoringScheduleId         { get; set; }
        public bool bImpliedVariable              { get; set; }
        public int  lSampleTypeId                 { get; set; }
        public bool bCopyFromSamplePoint          { get; set; }
        public bool bInherited                    { get; set; }
    }
}
