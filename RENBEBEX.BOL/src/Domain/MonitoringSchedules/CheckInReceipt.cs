/*
 * Holds three affected counts: sample points, samples and datums.
 */
namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class CheckInReceipt
    {
        public int SamplePointsAffectedCount { get; set; }
        public int SamplesAffectedCount { get; set; }
        public int DatumsAffectedCount { get; set; }
    }
}
