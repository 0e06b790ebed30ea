/*
 * Holds an integer day count and an end date, which is non-nullable.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordMonitoringWindowResult
    {
        public int      lNumberOfDays   { get; set; }
        public DateTime dtEnd           { get; set; }
    }
}
