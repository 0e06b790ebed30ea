/*
 * Summarises an action plan for display: total, complete, overdue and due-today task counts, plan
 * status and type, and the assigned user's id and name. The counts are stored as set; nothing here
 * checks that they stay within TasksTotal.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.BOL.Domain.ActionCentre;

public class ActionPlanProgress
{
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public string? SiteName { get; set; }

    public int TasksTotal { get; set; }

    public int TasksComplete { get; set; }

    public int TasksOverdue { get; set; }

    public int TasksDueToday { get; set; }

    public ActionPlanTaskStatus ActionPlanTaskStatus { get; set; }

    public int ActionPlanTypeId { get; set; }

    public bool IsNonDatabound { get; set; }

    public int? AssignedUserId { get; set; }

    public string AssignedUserName { get; set; } = string.Empty;

    public bool IsDeleted { get; set; }
}
