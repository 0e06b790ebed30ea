/*
 * The due date and assignee may be null. Status is not nullable, so it holds the enum's zero value
 * when not set.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.PrinoNex.Models.Requests.ActionCentre
{
    public class UpdateActionPlanTaskRequest
    {
        public DateTime? DueOn { get; set; }

        public int? AssignedUserId { get; set; }

        public ActionPlanTaskStatus Status { get; set; }
    }
}
