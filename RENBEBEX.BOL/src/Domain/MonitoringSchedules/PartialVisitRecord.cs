/*
 * Carries a visit record's id, schedule id, dates and status, with each member wrapped in
 * PartialValue<T>. ActualDate, LabReceivedOn and CompletedOn wrap nullable dates, while
 * PlannedDate and RevisedPlannedDate wrap non-nullable ones.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Objects;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class PartialVisitRecord
    {
        public PartialValue<int> Id { get; set; }

        public PartialValue<DateTime> PlannedDate { get; set; }

        public PartialValue<int> MonitoringScheduleId { get; set; }

        public PartialValue<DateTime> RevisedPlannedDate { get; set; }

        public PartialValue<DateTime?> ActualDate { get; set; }

        public PartialValue<DateTime?> LabReceivedOn { get; set; }

        public PartialValue<DateTime?> CompletedOn { get; set; }

        public PartialValue<VisitState> VisitStatus { get; set; }
    }
}
