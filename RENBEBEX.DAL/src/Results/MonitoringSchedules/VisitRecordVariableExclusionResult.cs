/*
 * Ties an exclusion list id to a variable, a sample point, a visit record and a sample type, with
 * the flags bImpliedVariable and bCopyFromSamplePoint.
 */
using RENBEBEX.DAL.Interfaces;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordVariableExclusionResult
{
    public int lVisitRecordExclusionListId { get; set; }
    public int lVariableId { get; set; }
    public int lSamplePointId { get; set; }
    public int lVisitRecordId { get; set; }
    public bool bImpliedVariable { get; set; }
    public int lSampleTypeId { get; set; }
    public bool bCopyFromSamplePoint { get; set; }
}
