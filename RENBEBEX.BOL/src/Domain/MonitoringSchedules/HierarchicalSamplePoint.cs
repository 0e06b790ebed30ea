/*
 * Sample point entry that adds a sample type id, a SampleStatus and an Ordering number to the id
 * and ParentName.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class HierarchicalSamplePoint : HierarchicalItem
    {
        public int SampleTypeId { get; set; }

        public SampleStatus Status { get; set; }

        public int Ordering { get; set; }
    }
}
