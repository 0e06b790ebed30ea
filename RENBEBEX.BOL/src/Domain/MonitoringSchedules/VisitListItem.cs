/*
 * Holds one visit row with ids, five kinds of date, a status as text and as an id, a completion
 * percentage, an ad hoc flag and a cell colour value. Every value-type member is nullable, so any
 * of them can be left unset.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class VisitListItem
    {
        public int? VisitRecordID { get; set; }
        public int? MonitoringScheduleID { get; set; }
        public string Name { get; set; }
        public DateTime? PlannedDate { get; set; }
        public DateTime? RevisedPlannedDate { get; set; }
        public DateTime? ActualDate { get; set; }
        public DateTime? LabReceivedDate { get; set; }
        public DateTime? DateComplete { get; set; }
        public string Status { get; set; }
        public double? PercentageComplete { get; set; }
        public bool? AdHoc { get; set; }
        public int? StatusID { get; set; }
        public int? CellBackColour { get; set; }
    }
}
