/*
 * Links a visit record to a test cost id, with an lOrder value and an optional sDetCode.
 */
using RENBEBEX.DAL.Interfaces;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordSampleTemplateResult
{
    public int lVisitRecordId { get; set; }
    public int lTestCostId { get; set; }
    public int lOrder { get; set; }
    public string? sDetCode { get; set; }
}
