/*
 * A full obligation condition: name, comment, parent obligation id and name, optional type,
 * responsible contact, selection and dashboard ids, compliance and status values, attached
 * documents, and get-only id lists for threshold rules, schedules, completeness checkers,
 * scheduled tasks and action plans, with update information inherited from StandardEntityResponse.
 */
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;

public class ObligationConditionResponse : StandardEntityResponse
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    /// <summary>
    /// Both access flags start true and stay true unless a producer clears them.
    /// </summary>
    public bool SelectionAccess { get; set; } = true;
    public bool DashboardAccess { get; set; } = true;
    public int? TypeId { get; set; }
    public int? ResponsibleContact { get; set; }
    public int? SelectionId { get; set; }
    public int? DashboardId { get; set; }
    public int ObligationId { get; set; }
    public string ObligationName { get; set; } = string.Empty;
    /// <summary>
    /// IsCompliant is nullable, so null is a third state separate from false.
    /// </summary>
    public bool? IsCompliant { get; set; }
    public bool IsSignificant { get; set; }
    public int? ObligationComplianceStatus { get; set; }
    public StatusState Status { get; set; }
    public ICollection<Document> Documents { get; } = [];
    public ICollection<int> ThresholdRuleIds { get; } = [];
    public ICollection<int> MonitoringScheduleIds { get; } = [];
    public ICollection<int> CompletenessCheckerIds { get; } = [];
    public ICollection<int> ScheduledTaskIds { get; } = [];
    public ICollection<int> ActionPlanIds { get; } = [];
}
