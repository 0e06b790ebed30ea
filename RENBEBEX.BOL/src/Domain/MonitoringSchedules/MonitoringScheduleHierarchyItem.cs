/*
 * One node of a schedule hierarchy: id, name, optional parent id and optional frequency settings.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class MonitoringScheduleHierarchyItem
    {
        public int Id { get; set; }

        /// <summary>
        /// Because it is required, every object creation must set Name or the code does not
        /// compile.
        /// </summary>
        public required string Name { get; set; }

        public int? ParentId { get; set; }

        public double? CustomFrequency { get; set; }

        public FrequencyUnit? CustomFrequencyUnit { get; set; }

        public Frequency? Frequency { get; set; }
    }
}
