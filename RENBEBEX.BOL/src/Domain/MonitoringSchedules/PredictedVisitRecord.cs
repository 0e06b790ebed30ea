/*
 * Pairs a visit record id and its schedule id with a name and three optional dates: actual,
 * planned and revised planned.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class PredictedVisitRecord
    {
        public int VisitRecordId { get; set; }

        public int MonitoringScheduleId { get; set; }

        public string Name { get; set; }

        public DateTime? ActualDate { get; set; }

        public DateTime? PlannedDate { get; set; }

        public DateTime? RevisedPlannedDate { get; set; }
    }
}
