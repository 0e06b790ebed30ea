/*
 * Flat record for one visit of a monitoring schedule: its name, status, percentage complete and
 * dates. The three planned dates and EndVisitDate always hold a value. ActualDate, LabReceivedOn
 * and CompletedOn are nullable, so null marks a step with no recorded time.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class FilteredVisitRecord
    {
        public int Id { get; set; }

        public int MonitoringScheduleId { get; set; }

        public string Name { get; set; }

        public DateTime PlannedDate { get; set; }

        public DateTime RevisedPlannedDate { get; set; }

        public DateTime? ActualDate { get; set; }

        public DateTime? LabReceivedOn { get; set; }

        public DateTime? CompletedOn { get; set; }

        public VisitRecordStatus Status { get; set; }

        public double PercentageComplete { get; set; }

        public DateTime OriginalPlannedDate { get; set; }

        public DateTime EndVisitDate { get; set; }
    }
}
