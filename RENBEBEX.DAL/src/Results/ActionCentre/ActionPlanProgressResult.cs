/*
 * Holds one action plan's progress: site, type, name, assignee, deleted and non-databound flags,
 * and counts of total, complete, in-progress, open, overdue and due-today tasks. sName defaults to
 * empty, while sSiteName may be null.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class ActionPlanProgressResult
{
    public int lActionPlanId { get; set; }
    public string? sSiteName { get; set; }
    public int lTasksTotal { get; set; }
    public int lTasksComplete { get; set; }
    public int lTasksInProgress { get; set; }
    public int lTasksOpen { get; set; }
    public int lActionPlanTypeId { get; set; }
    public string sName { get; set; } = string.Empty;
    public bool bIsNonDatabound { get; set; }
    public int lTasksOverdue { get; set; }
    public int lTasksDueToday { get; set; }
    public int? lAssignedUserId { get; set; }
    public bool bDeleted { get; set; }
}
