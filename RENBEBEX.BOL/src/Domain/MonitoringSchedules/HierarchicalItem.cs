/*
 * An id with a ParentName string, extended by sample point and template entries.
 */
namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class HierarchicalItem
    {
        public int Id { get; set; }

        public string ParentName { get; set; }
    }
}
