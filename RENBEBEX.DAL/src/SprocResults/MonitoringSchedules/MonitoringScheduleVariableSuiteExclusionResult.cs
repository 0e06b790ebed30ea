/*
 * Holds one suite exclusion keyed by its own id, linking a schedule, sample point, suite and
 * sample type, plus copy-from-sample-point and inherited flags.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleVariableSuiteExclusionResult
    {
        public int  lSuiteExcludeId         { get; set; }
        public int  lMonitoringScheduleId   { get; set; }
        public int  lSamplePointId          { get; set; }
        public int  lSuiteId                { get; set; }
        public int  lSampleTypeId           { get; set; }
        public bool bCopyFromSamplePoint    { get; set; }
        public bool bInherited              { get; set; }
    }
}
