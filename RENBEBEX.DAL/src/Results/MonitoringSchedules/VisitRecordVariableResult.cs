/*
 * Links a visit record to a variable id, with optional sLongNameUnit text.
 */
using RENBEBEX.DAL.Interfaces;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordVariableResult
{
    public int lVisitRecordId { get; set; }
    public int lVariableId { get; set; }
    public string? sLongNameUnit { get; set; }
}
