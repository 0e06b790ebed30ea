/*
 * Holds one visit row for a date-range listing: ids, name, planned and actual dates, an integer
 * status with its text, a double completion figure and a cell background colour stored as an int.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordByDateRangeResult
    {
        public bool         bAdhoc                       { get; set; }
        public int          lVisitRecordId               { get; set; }
        public string       sName                        { get; set; } = null!;
        /// <summary>
        /// The two planned dates are non-nullable, so an unset value reads as DateTime.MinValue;
        /// the three dates that follow are nullable.
        /// </summary>
        public DateTime     dtRevisedPlannedDate         { get; set; }
        public DateTime     dtPlanned                    { get; set; }
        public DateTime?    dtActual                     { get; set; }
        public DateTime?    dtLabReceived                { get; set; }
        public DateTime?    dtComplete                   { get; set; }
        public int          lStatus                      { get; set; }
        public double       dPercentageComplete          { get; set; }
        public int          lCellBackColor               { get; set; }
        public string       sStatus                      { get; set; } = null!;
        public int          lMonitoringScheduleId        { get; set; }
    }
}
