/*
 * Holds one inclusion entry keyed by its own id, matching the exclusion counterpart field for
 * field: schedule, sample point, test cost and sample type ids plus two flags.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleSampleTemplateInclusionResult
    {
        public int  lTestCostIncludeId          { get; set; }
        public int  lMonitoringScheduleId       { get; set; }
        public int  lSamplePointId              { get; set; }
        public int  lTestCostId                 { get; set; }
        public int  lSampleTypeId               { get; set; }
        public bool bCopyFromSamplePoint        { get; set; }
        public bool bInherited                  { get; set; }
    }
}
