/*
 * Links a contact id to an alert type and records whether that link is inherited.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class RecipientInheritedItemResponse
    {
        public AlertType AlertType { get; set; }

        public int ContactId { get; set; }

        public bool IsInherited { get; set; }
    }
}
