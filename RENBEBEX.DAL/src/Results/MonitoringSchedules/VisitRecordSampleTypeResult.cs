/*
 * Gives a sample type id, an optional name and a non-nullable special rule id.
 */
using RENBEBEX.DAL.Interfaces;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordSampleTypeResult
{
    public int lSampleTypeId { get; set; }
    public string? sSampleType { get; set; }
    public int lSampleTypeSpecialRuleId { get; set; }
}
