/*
 * Holds one exclusion entry keyed by its own id, linking a schedule, sample point, test cost and
 * sample type, plus copy-from-sample-point and inherited flags; ids read zero when unset.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleSampleTemplateExclusionResult
    {
        public int  lTestCostExcludeId          { get; set; }
        public int  lMonitoringScheduleId       { get; set; }
        public int  lSamplePointId              { get; set; }
        public int  lTestCostId                 { get; set; }
        public int  lSampleTypeId               { get; set; }
        public bool bCopyFromSamplePoint        { get; set; }
        public bool bInherited                  { get; set; }
    }
}
