/*
 * Extends the ordered inherited item with a sample point's SampleStatus and a sample type id.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class SamplePointInheritedItemResponse: OrderedInheritedItemResponse
    {
        public SampleStatus Status { get; set; }
        public int SampleTypeId { get; set; }
    }
}
