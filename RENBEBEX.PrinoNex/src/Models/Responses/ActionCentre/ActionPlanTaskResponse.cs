/*
 * Describes one task in an action plan, including its dates, due status, assignee and status, and
 * repeats the owning plan's PlanId and PlanName.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.PrinoNex.Models.Responses.ActionCentre
{
    public class ActionPlanTaskResponse
    {
        public string Name { get; set; } = string.Empty;

        public string ActionName { get; set; } = string.Empty;

        public int Id { get; set; }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// DueOn may be null even though DueStatus always holds a value.
        /// </summary>
        public DateTime? DueOn { get; set; }

        public ActionPlanTaskDueStatus DueStatus { get; set; }

        public string Description { get; set; } = string.Empty;

        public int? AssignedUserId { get; set; }

        public ActionPlanTaskStatus Status { get; set; }

        public string? ActionLink { get; set; }

        public int PlanId { get; set; }

        public string PlanName { get; set; } = string.Empty;
    }
}
