/*
 * Alert recipient entry that pairs a contact id and alert type with a ParentName string.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class HierarchicalAlertRecipient
    {
        public int ContactId { get; set; }

        public AlertType AlertType { get; set; }

        public string ParentName { get; set; }
    }
}
