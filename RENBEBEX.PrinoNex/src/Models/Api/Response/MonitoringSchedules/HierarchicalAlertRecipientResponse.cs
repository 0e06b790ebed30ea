/*
 * An alert recipient within a hierarchy: the contact id, the AlertType and a parent name.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class HierarchicalAlertRecipientResponse
    {
        public int ContactId { get; set; }
        public AlertType AlertType { get; set; }
        public string ParentName { get; set; }
    }
}
