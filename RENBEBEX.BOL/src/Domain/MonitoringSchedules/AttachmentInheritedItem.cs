/*
 * Carries one alert attachment entry: an alert type, an object code and an IsInherited flag.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class AttachmentInheritedItem
    {
        public AlertType AlertType { get; set; }

        public bool IsInherited { get; set; }

        public string ObjectCode { get; set; }
    }
}
