/*
 * Adds scheduled-task filters to the inherited range: a tracked-only flag, an assigned contact id
 * and a date filter option.
 */
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Calendar
{
    public class ScheduledTaskDateRangeRequest : DateRangeRequest
    {
        public bool TrackedTasksOnly { get; set; }
        public int AssignedContact { get; set; }
        public TaskRecordDateFilterOption DateFilterOption { get; set; }
    }
}
