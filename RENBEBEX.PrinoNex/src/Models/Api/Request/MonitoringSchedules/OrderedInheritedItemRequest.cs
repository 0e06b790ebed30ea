/*
 * Extends InheritedItemRequest with an int Ordering, which reads 0 when omitted.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class OrderedInheritedItemRequest : InheritedItemRequest
{
    public int Ordering { get; set; }
}
