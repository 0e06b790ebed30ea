using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;

namespace RENBEBEX.PrinoNex.Models.Requests.Calendars
{
    /// <summary>
    /// Date range for the scheduled task calendar, with task filters.
    /// </summary>
    public class ScheduledTaskDateRangeRequest : DateRangeRequest
    {
        /// <summary>
        /// Gets or sets a value indicating whether to only fetch scheduled tasks that are considered "tracked" (due on & unfinished) or not.
        /// </summary>
        public bool TrackedTasksOnly { get; set; }

        /// <summary>
        /// AssignedContact is non-nullable, so it is 0 when the client omits it.
        /// </summary>
        public int AssignedContact { get; set; }

        public TaskRecordDateFilterOption DateFilterOption { get; set; }
    }
}
