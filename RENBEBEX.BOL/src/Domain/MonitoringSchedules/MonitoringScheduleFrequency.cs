/*
 * Holds a schedule's visit frequency as an optional standard Frequency, an optional custom amount
 * with its unit, and an optional ParentId; every member may be null.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class MonitoringScheduleFrequency
    {
        public double? CustomFrequency { get; set; }

        public FrequencyUnit? CustomFrequencyUnit { get; set; }

        public Frequency? Frequency { get; set; }

        public int? ParentId { get; set; }
    }
}
