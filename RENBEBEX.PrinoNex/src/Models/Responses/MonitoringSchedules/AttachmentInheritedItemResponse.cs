/*
 * Pairs an alert type and object code with a flag saying whether the attachment is inherited.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class AttachmentInheritedItemResponse
{
    public AlertType AlertType { get; set; }
    public bool IsInherited { get; set; }
    public string? ObjectCode { get; set; }
}
