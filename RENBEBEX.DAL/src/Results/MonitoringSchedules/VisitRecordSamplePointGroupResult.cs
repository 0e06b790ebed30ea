/*
 * Links lVisitRecordId to a group id, with an optional sLongName.
 */
using RENBEBEX.DAL.Interfaces;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordSamplePointGroupResult
{
    public int lVisitRecordId { get; set; }
    public int lGroupId { get; set; }
    public string? sLongName { get; set; }
}
