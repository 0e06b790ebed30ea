/*
 * Carries a schedule id, a folder id and a frequency with a custom amount and unit; every member
 * is non-nullable, so unset members read as zero or the enum's default, and CustomFrequency is an
 * int here.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class ParentSearch
    {
        public int MonitoringScheduleId { get; set; }
        public int MonitoringScheduleFolderId { get; set; }
        public Frequency Frequency { get; set; }
        public int CustomFrequency { get; set; }
        public FrequencyUnit CustomFrequencyUnit { get; set; }
    }
}
