/*
 * An id with a flag for whether it is inherited.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class InheritedItemResponse
{
    public int Id { get; set; }
    public bool IsInherited { get; set; }
}
