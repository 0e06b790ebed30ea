/*
 * An alert attachment within a hierarchy: its AlertType, its object code and a parent name.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class HierarchicalAlertAttachmentResponse
    {
        public AlertType AlertType { get; set; }
        public string ObjectCode { get; set; }
        public string ParentName { get; set; }
    }
}
