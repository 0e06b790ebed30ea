/*
 * Summary of one schedule: id, name, and inactive, in-hierarchy and ad hoc flags.
 */
namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class MonitoringScheduleFolderItem
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool IsInactive { get; set; }

        public bool IsInAHierarchy { get; set; }

        public bool IsAdHoc { get; set; }
    }
}
