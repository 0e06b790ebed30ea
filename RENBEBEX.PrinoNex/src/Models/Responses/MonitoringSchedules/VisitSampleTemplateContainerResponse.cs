/*
 * A container requirement: container type and preservative, each given as an id plus a name, and a
 * quantity.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class VisitSampleTemplateContainerResponse
{
    public int ContainerTypeId { get; set; }
    public string? ContainerType { get; set; }
    public int PreservativeId { get; set; }
    public string? Preservative { get; set; }
    public int Quantity { get; set; }
}
