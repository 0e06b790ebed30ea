/*
 * Extends the id and parent-name item with a sample type id, a sample status and an ordering
 * position.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class HierarchicalSamplePointResponse : HierarchicalItemResponse
{
    public int SampleTypeId { get; set; }
    public SampleStatus Status { get; set; }
    public int Ordering { get; set; }
}
