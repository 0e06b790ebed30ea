/*
 * Ties a visit record id and a schedule id to a name and three dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class VisitRecordPredictionResult
    {
        public int lVisitRecordId { get; set; }
        public int lMonitoringScheduleId { get; set; }
        public string sName { get; set; }
        /// <summary>
        /// The actual, planned and revised planned dates are all nullable, so any of them may be
        /// missing.
        /// </summary>
        public DateTime? dtActual { get; set; }
        public DateTime? dtPlanned { get; set; }
        public DateTime? dtRevisedPlannedDate { get; set; }
    }
}
