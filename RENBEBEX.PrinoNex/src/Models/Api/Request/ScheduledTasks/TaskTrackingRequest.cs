using System;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;

namespace RENBEBEX.PrinoNex.Models.Api.Request.ScheduledTasks
{
    /// <summary>
    /// Time range whose ends may each be left unset.
    /// </summary>
    public class TaskTrackingRequest
    {
        public DateTime? From { get; set; }
        public DateTime? To { get; set; }
        // Which task record date the range applies to; ScheduledTaskApiController passes it on to ITaskRecordManager.
        public TaskRecordDateFilterOption DateFilterOption { get; set; }
    }
}
