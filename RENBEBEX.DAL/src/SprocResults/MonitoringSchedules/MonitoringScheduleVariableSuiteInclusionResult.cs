/*
 * Holds one suite inclusion keyed by its own id, with the same schedule, sample point, suite and
 * sample type ids and two flags as the exclusion counterpart.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleVariableSuiteInclusionResult
    {
        public int  lSuiteIncludeId         { get; set; }
        public int  lMonitoringScheduleId   { get; set; }
        public int  lSamplePointId          { get; set; }
        public int  lSuiteId                { get; set; }
        public int  lSampleTypeId           { get; set; }
        public bool bCopyFromSamplePoint    { get; set; }
        public bool bInherited              { get; set; }
    }
}
