/*
 * Base id and parent-name pair; the sample point and sample template responses extend it.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class HierarchicalItemResponse
{
    public int Id { get; set; }
    public string? ParentName { get; set; }
}
