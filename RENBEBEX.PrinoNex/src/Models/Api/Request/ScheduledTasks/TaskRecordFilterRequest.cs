/*
 * Filters task records by a date option and an optional from/to range, with a switch to show
 * tracked tasks only.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;

namespace RENBEBEX.PrinoNex.Models.Api.Request.ScheduledTasks
{
    public class TaskRecordFilterRequest
    {
        public TaskRecordDateFilterOption DateOption { get; set; }
        
        /// <summary>
        /// Either bound may be null on its own.
        /// </summary>
        public DateTime? To { get; set; }

        public DateTime? From { get; set; }

        public bool ShowTrackedTasksOnly { get; set; }
    }
}
