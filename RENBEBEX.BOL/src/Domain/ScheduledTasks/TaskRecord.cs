using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.TaskRecords;

namespace RENBEBEX.BOL.Domain.ScheduledTasks
{
    /// <summary>
    /// One run of a scheduled task, tracking assignment, completion, due date, status and
    /// escalation.
    /// </summary>
    public class TaskRecord
    {
        public int Id { get; set; }

        /// <summary>
        /// Task record is run at the time.
        /// </summary>
        public DateTime? TaskRun { get; set; }

        /// <summary>
        /// Intended date for the task to be completed.
        /// </summary>
        public DateTime? IntendedTaskRun { get; set; }

        public string? Name { get; set; }

        /// <summary>
        /// Scheduled task id for task.
        /// </summary>
        public int ScheduledTaskId { get; set; }

        public string? Comment { get; set; }

        /// <summary>
        /// Contact id the scheduled task has been assigned to. 
        /// </summary>
        public int? AssignedContactId { get; set; }

        /// <summary>
        /// Completion fields are independent; nothing here keeps Completed, CompletedOn and
        /// CompletedByContactId consistent.
        /// </summary>
        public int? CompletedByContactId { get; set; }
        public bool Completed { get; set; }
        public DateTime? CompletedOn { get; set; }

        /// <summary>
        /// Due date (for the assigned user) to complete the task by.
        /// </summary>
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// User readable value of the assigned users name
        /// </summary>
        public string? AssignedUser { get; set; }

        /// <summary>
        /// TaskStatus and StatusDetails are free text, while TaskStatusId holds the typed status
        /// and may be null.
        /// </summary>
        public string? TaskStatus { get; set; }
        public string? StatusDetails { get; set; }
        public TaskRecordStatus? TaskStatusId { get; set; }
        public int? EmailId { get; set; }
        public string? EmailSubject { get; set; }
        public bool IsRecurring { get; set; }

        public string? Details { get; set; }

        /// <summary>
        /// The displayable name pf the user that updated this task record
        /// </summary>
        public string? UpdateUser { get; set; }

        /// <summary>
        /// The user id of the user that updated this task record
        /// </summary>
        public int UpdateUserId { get; set; }

        /// <summary>
        /// Date stamp of the latest update for this task record
        /// </summary>
        public DateTime Update { get; set; }

        /// <summary>
        /// Determines if this task record has any associated obligation conditions
        /// </summary>
        public bool HasAssociatedObligationConditions { get; set; }

        /// <summary>
        /// Documents may be null, unlike the collections on other objects which start empty.
        /// </summary>
        public IEnumerable<Document>? Documents { get; set; }

        /// <summary>
        /// ID of the event that created this task.
        /// Defaults to 0 to support validation and label translation.
        /// </summary>
        public int EventStatusCode { get; set; } = 0;

        /// <summary>
        /// Gets or sets a value indicating whether the field shows if a task has been escalated or not
        /// </summary>
        public bool HasTaskBeenEscalated { get; set; }
    }
}
