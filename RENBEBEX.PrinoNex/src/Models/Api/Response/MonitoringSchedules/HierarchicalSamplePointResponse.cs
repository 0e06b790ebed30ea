/*
 * A hierarchical item for a sample point, adding a sample type id, a SampleStatus and an ordering
 * number to the base id and parent name.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class HierarchicalSamplePointResponse : HierarchicalItemResponse
    {
        public int SampleTypeId { get; set; }
        public SampleStatus Status { get; set; }
        public int Ordering { get; set; }
    }
}
