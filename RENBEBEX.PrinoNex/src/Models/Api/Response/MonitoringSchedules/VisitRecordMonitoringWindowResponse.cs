/*
 * A monitoring window given as a number of days ending at EndDate.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class VisitRecordMonitoringWindowResponse
    {
        public int NumberOfDays { get; set; }

        public DateTime EndDate { get; set; }
    }
}
