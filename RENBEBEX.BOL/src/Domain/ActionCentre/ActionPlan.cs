/*
 * Describes an action plan, its assignee and status, and ties it to breaches through lists of data
 * ids and threshold rule ids.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.BOL.Domain.ActionCentre;

public class ActionPlan
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public int TypeId { get; set; }
    public int? SiteId { get; set; }
    public ActionPlanTaskStatus Status { get; set; }
    public bool IsDeleted { get; set; }
    public int? AssignedUserId { get; set; }
    public IEnumerable<long> DataIds { get; set; } = new List<long>();
    public IEnumerable<int> ThresholdRuleIds { get; set; } = new List<int>();

    /// <summary>
    /// Tasks is get-only and starts empty, so callers add to it rather than replace it.
    /// </summary>
    public ICollection<ActionPlanTask> Tasks { get; } = [];
}
