/*
 * Adds a SampleStatus and an int sample type id to an ordered, inheritable sample point entry.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class SamplePointInheritedItemRequest : OrderedInheritedItemRequest
{
    public SampleStatus Status { get; set; }
    public int SampleTypeId { get; set; }
}
