/*
 * Holds a single day count typed double, so fractional days are kept.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleMaxSampleDelayResult
    {
        public double lNumberOfDays { get; set; }
    }
}
