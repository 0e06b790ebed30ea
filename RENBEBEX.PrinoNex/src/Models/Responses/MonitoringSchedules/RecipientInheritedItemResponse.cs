/*
 * Links a contact id to an AlertType as an alert recipient and flags whether the link was
 * inherited.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class RecipientInheritedItemResponse
    {
        public AlertType AlertType { get; set; }
        public int ContactId { get; set; }
        public bool IsInherited { get; set; }
    }
}
