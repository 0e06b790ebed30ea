/*
 * Describes a monitoring window as a number of days and an end date.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class VisitRecordMonitoringWindowResponse
    {
        public int NumberOfDays { get; set; }
        public DateTime EndDate { get; set; }
    }
}
