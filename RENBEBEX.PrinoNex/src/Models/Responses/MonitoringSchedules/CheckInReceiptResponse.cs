/*
 * Reports, as plain counts, how many sample points, samples and datums a check-in affected.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class CheckInReceiptResponse
{
    public int SamplePointsAffectedCount { get; set; }
    public int SamplesAffectedCount { get; set; }
    public int DatumsAffectedCount { get; set; }
}
