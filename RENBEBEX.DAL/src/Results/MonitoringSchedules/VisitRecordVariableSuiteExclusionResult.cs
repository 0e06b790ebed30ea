/*
 * Has the same shape as the test cost exclusion but is keyed by lSuiteId: an exclusion id, visit
 * record, sample point, suite, sample type and bCopyFromSamplePoint.
 */
using RENBEBEX.DAL.Interfaces;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordVariableSuiteExclusionResult
{
    public int lSuiteExcludeId { get; set; }
    public int lVisitRecordId { get; set; }
    public int lSamplePointId { get; set; }
    public int lSuiteId { get; set; }
    public int lSampleTypeId { get; set; }
    public bool bCopyFromSamplePoint { get; set; }
}
