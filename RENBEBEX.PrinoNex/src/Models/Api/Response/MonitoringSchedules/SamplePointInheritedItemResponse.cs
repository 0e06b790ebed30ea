/*
 * An ordered, inherited sample point entry that also carries its sample status and sample type id.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class SamplePointInheritedItemResponse : OrderedInheritedItemResponse
    {
        public SampleStatus Status { get; set; }

        public int SampleTypeId { get; set; }
    }
}
