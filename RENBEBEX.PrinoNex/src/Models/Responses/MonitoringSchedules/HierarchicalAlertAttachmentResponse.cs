/*
 * An alert attachment's type and object code, plus the name of its parent.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class HierarchicalAlertAttachmentResponse
{
    public AlertType AlertType { get; set; }
    public string? ObjectCode { get; set; }
    public string? ParentName { get; set; }
}
