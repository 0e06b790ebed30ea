/*
 * Marks one alert attachment, given by AlertType and an object code string, as inherited or not.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class AlertAttachmentInheritedItemRequest
{
    public AlertType AlertType { get; set; }
    public string ObjectCode { get; set; }
    public bool IsInherited { get; set; }
}
