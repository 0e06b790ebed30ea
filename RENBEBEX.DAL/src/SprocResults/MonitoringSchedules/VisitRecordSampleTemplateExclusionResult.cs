/*
 * Holds one visit exclusion keyed by its own id, linking a visit, sample point, test cost and
 * sample type, plus a copy-from-sample-point flag.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordSampleTemplateExclusionResult
    {
        public int   lTestCostExcludeId   { get; set; }
        public int   lVisitRecordId       { get; set; }
        public int   lSamplePointId       { get; set; }
        public int   lTestCostId          { get; set; }
        public int   lSampleTypeId        { get; set; }
        public bool  bCopyFromSamplePoint { get; set; }
    }
}
