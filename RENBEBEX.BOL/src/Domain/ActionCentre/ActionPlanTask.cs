/*
 * Represents one task within an action plan, with its status, creation and due dates, assignee, an
 * optional link or custom form entry, and its position given by Order.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Domain.ActionCentre; 

public class ActionPlanTask
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty; // The display name of the Action Plan Task
    public string ActionName { get; set; } = string.Empty; // The database name of the Action
    /// <summary>
    /// A new task starts as NotStarted with DueStatus None unless a caller sets otherwise.
    /// </summary>
    public ActionPlanTaskStatus Status { get; set; } = ActionPlanTaskStatus.NotStarted;
    public DateTime CreatedOn { get; set; } 
    public DateTime? DueOn { get; set; } 
    public ActionPlanTaskDueStatus DueStatus { get; set; } = ActionPlanTaskDueStatus.None;
    public int? AssignedUserId { get; set; }
    public string? ActionLink { get; set; }
    public int? CustomFormId { get; set; }
    public int? CustomFormEntryId { get; set; }
    /// <summary>
    /// ActionPlanId holds the parent key and ActionPlan, when loaded, the parent object; this class
    /// does not keep the two in step.
    /// </summary>
    public int ActionPlanId { get; set; }
    public int TypeId { get; set; }
    public int Order { get; set; }
    public string? Description { get; set; }
    public DatabaseUser? User { get; set; }
    public ActionPlan? ActionPlan { get; set; }
}
