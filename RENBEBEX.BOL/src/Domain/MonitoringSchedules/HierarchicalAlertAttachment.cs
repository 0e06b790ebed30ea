/*
 * Alert attachment entry that carries a ParentName string instead of an IsInherited flag.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class HierarchicalAlertAttachment
    {
        public AlertType AlertType { get; set; }

        public string ObjectCode { get; set; }

        public string ParentName { get; set; }
    }
}
