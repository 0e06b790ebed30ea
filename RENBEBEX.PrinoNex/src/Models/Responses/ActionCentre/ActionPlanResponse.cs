/*
 * Describes an action plan with its type, site, status, assignee and tasks, and links it to data
 * points by long ids and to threshold rules by int ids.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.PrinoNex.Models.Responses.ActionCentre
{
    public class ActionPlanResponse
    {
        public int Id { get; set; }
        
        public string Name { get; set; } = string.Empty;

        public int TypeId { get; set; }

        public int? SiteId { get; set; }

        public IEnumerable<long> DataIds { get; set; } = new List<long>();

        public IEnumerable<int> ThresholdRuleIds { get; set; } = new List<int>();

        public ActionPlanTaskStatus Status { get; set; }

        public bool IsDeleted { get; set; }

        public int? AssignedUserId { get; set; }

        /// <summary>
        /// Tasks has no setter, so tasks are added to the existing list.
        /// </summary>
        public ICollection<ActionPlanTaskResponse> Tasks { get; } = new List<ActionPlanTaskResponse>();
    }
}
