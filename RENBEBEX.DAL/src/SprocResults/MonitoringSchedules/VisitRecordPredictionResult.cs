/*
 * Holds a visit id, schedule id and name with actual, planned and revised planned dates.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordPredictionResult
    {
        public int         lVisitRecordId       { get; set; }
        public int         lMonitoringScheduleId { get; set; }
        public string      sName                { get; set; } = null!;
        /// <summary>
        /// All three dates are nullable, so any of them may be absent.
        /// </summary>
        public DateTime?   dtActual             { get; set; }
        public DateTime?   dtPlanned            { get; set; }
        public DateTime?   dtRevisedPlannedDate { get; set; }
    }
}
