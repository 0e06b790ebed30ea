/*
 * Gives one sample point id, a site long name, an lOrder integer and the point's own optional long
 * name.
 */
using RENBEBEX.DAL.Interfaces;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordSamplePointResult
{
    public int lSamplePointId { get; set; }
    public string? sSiteLongName { get; set; }
    public int lOrder { get; set; }
    public string? sLongName { get; set; }
}
