/*
 * Links one contact id to an AlertType, plus an IsInherited flag.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class RecipientInheritedItem
    {
        public AlertType AlertType { get; set; }

        public int ContactId { get; set; }

        public bool IsInherited { get; set; }

    }
}
