/*
 * Holds one run of a scheduled task, tied to it by ScheduledTaskId. It records when the run
 * happened and was meant to happen, who it was assigned to and completed by, and its due date,
 * status, email and documents.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.TaskRecord;

namespace RENBEBEX.BOL.Domain.ScheduleTask
{
    public class TaskRecord
    {
        public int Id { get; set; }
        public DateTime? TaskRun { get; set; }
        public DateTime? IntendedTaskRun { get; set; }
        public string Name { get; set; }
        public int ScheduledTaskId { get; set; }
        public string Comment { get; set; }
        public int? AssignedContactId { get; set; }
        public int? CompletedByContactId { get; set; }
        /// <summary>
        /// Completed is a plain bool while CompletedOn is nullable, so nothing here keeps the flag
        /// and the date in step.
        /// </summary>
        public bool Completed { get; set; }
        public DateTime? CompletedOn { get; set; }
        public DateTime? DueDate { get; set; }
        public string AssignedUser { get; set; }
        public string Status { get; set; }
        public string StatusDetails { get; set; }
        /// <summary>
        /// Status is text, TaskStatusId a nullable enum and StatusCode an int, three separate
        /// fields with no link enforced between them.
        /// </summary>
        public TaskRecordStatus? TaskStatusId { get; set; }
        public int? EmailId { get; set; }
        public string EmailSubject { get; set; }
        public bool IsRecurring { get; set; }
        public string Details { get; set; }
        public string UpdateUser { get; set; }
        public int UpdateUserId { get; set; }
        public DateTime Update { get; set; }
        public bool HasAssociatedObligationConditions { get; set; }
        public IEnumerable<Document> Documents { get; set; }
        public int StatusCode { get; set; }
        public bool HasTaskBeenEscalated { get; set; }
    }
}
