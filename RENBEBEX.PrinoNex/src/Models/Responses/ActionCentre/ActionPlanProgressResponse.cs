/*
 * Summarises one action plan's task progress: total, complete, overdue and due-today counts, its
 * status, the assigned user's name and id, and the site name.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.PrinoNex.Models.Responses.ActionCentre
{
    public class ActionPlanProgressResponse
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public int TasksTotal { get; set; }

        public int TasksComplete { get; set; }

        public int TasksOverdue { get; set; }

        public ActionPlanTaskStatus ActionPlanTaskStatus { get; set; }

        public string AssignedUserName { get; set; } = string.Empty;

        public int TasksDueToday { get; set; }

        public int ActionPlanTypeId { get; set; }

        public bool IsNonDatabound { get; set; }

        /// <summary>
        /// SiteName and AssignedUserId are nullable; AssignedUserName defaults to empty.
        /// </summary>
        public string? SiteName { get; set; }

        public int? AssignedUserId { get; set; }

        public bool IsDeleted { get; set; }
    }
}
