/*
 * Marks one alert recipient contact under a given AlertType as inherited or not.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class AlertRecipientInheritedItemRequest
{
    public AlertType AlertType { get; set; }
    public int ContactId { get; set; }
    public bool IsInherited { get; set; }
}
