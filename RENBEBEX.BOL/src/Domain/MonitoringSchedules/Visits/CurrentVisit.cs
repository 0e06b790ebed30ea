/*
 * Summarises a visit: id, name, optional planned date, field completion percentage, a CheckedOut
 * flag and an optional source id.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class CurrentVisit
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public DateTime? PlannedDate { get; set; }

        public double FieldPercentageComplete { get; set; }

        public bool CheckedOut { get; set; }

        public int? SourceId { get; set; }


    }
}
