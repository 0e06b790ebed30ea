/*
 * An alert recipient given by contact id and alert type, plus a parent name.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class HierarchicalAlertRecipientResponse
{
    public int ContactId { get; set; }
    public AlertType AlertType { get; set; }
    public string? ParentName { get; set; }
}
