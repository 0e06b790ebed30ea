/*
 * Describes one visit record by its id, name and schedule id, along with its planned and actual
 * dates, a status number and text, a completion percentage and an int cell color.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class VisitRecordByDateRangeResult
    {
        public bool bAdhoc { get; set; }
        public int lVisitRecordId { get; set; }
        public string sName { get; set; }
        public DateTime dtRevisedPlannedDate { get; set; }
        public DateTime dtPlanned { get; set; }
        /// <summary>
        /// The actual, lab-received and completion dates are nullable; the planned, revised, end
        /// and original planned dates are not, and they read DateTime.MinValue when never assigned.
        /// </summary>
        public DateTime? dtActual { get; set; }
        public DateTime? dtLabReceived { get; set; }
        public DateTime? dtComplete { get; set; }
        public int lStatus { get; set; }
        public double dPercentageComplete { get; set; }
        public int lCellBackColor { get; set; }
        public string sStatus { get; set; }
        public int lMonitoringScheduleId { get; set; }
        public DateTime dtEndVisit { get; set; }
        public DateTime dtOriginalPlanned { get; set; }
    }
}
