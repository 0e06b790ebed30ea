/*
 * Sample template entry that adds an Ordering number to the id and ParentName.
 */
namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class HierarchicalSampleTemplate : HierarchicalItem
    {
        public int Ordering { get; set; }
    }
}
