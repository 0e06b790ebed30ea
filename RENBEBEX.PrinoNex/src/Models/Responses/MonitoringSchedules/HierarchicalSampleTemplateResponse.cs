/*
 * Adds an ordering value to the id and parent-name item for sample templates.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class HierarchicalSampleTemplateResponse : HierarchicalItemResponse
{
    public int Ordering { get; set; }
}
