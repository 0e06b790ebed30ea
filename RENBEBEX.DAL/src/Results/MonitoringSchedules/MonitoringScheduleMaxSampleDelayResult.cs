/*
 * Holds a single day count stored as a double, so fractional values are kept.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleMaxSampleDelayResult
    {
        public double lNumberOfDays { get; set; }
    }
}
