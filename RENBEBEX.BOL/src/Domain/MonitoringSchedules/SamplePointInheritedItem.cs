/*
 * Adds a SampleStatus and a sample type id to the ordered inherited item, so each entry also keeps
 * Ordering.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class SamplePointInheritedItem : OrderedInheritedItem
    {
        public SampleStatus Status { get; set; }

        public int SampleTypeId { get; set; }
    }
}
