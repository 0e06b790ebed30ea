/*
 * Base for OrderedInheritedItemRequest, and through it for SamplePointInheritedItemRequest: an int
 * id plus an inherited flag.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class InheritedItemRequest
{
    public int Id { get; set; }
    public bool IsInherited { get; set; }
}
