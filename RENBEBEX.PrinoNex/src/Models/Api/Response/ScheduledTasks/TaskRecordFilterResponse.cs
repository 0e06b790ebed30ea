/*
 * One row of a filtered task record list: id, name, optional run, due and planned dates, status,
 * and an optional contact.
 */
using RENBEBEX.BOL.Domain.Enums.TaskRecords;
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.ScheduledTasks
{
    public class TaskRecordFilterResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime? RunOn { get; set; }
        public DateTime? DueOn { get; set; }
        public DateTime? PlannedOn { get; set; }
        /// <summary>
        /// The status appears both as a TaskRecordStatus value and as a separate string, and
        /// neither is derived from the other here.
        /// </summary>
        public TaskRecordStatus TaskStatusId { get; set; }
        public string TaskStatus { get; set; }
        public int? ContactId { get; set; }
        public string ContactName { get; set; }
    }
}
