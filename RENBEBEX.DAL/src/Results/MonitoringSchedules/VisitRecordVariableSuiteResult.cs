/*
 * Links a visit record to a suite id and the suite's optional long name.
 */
using RENBEBEX.DAL.Interfaces;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordVariableSuiteResult
{
    public int lVisitRecordId { get; set; }
    public int lSuiteId { get; set; }
    public string? sLongName { get; set; }
}
