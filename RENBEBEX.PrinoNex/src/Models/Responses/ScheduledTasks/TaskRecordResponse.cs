using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.TaskRecords;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.ScheduledTasks
{
    public class TaskRecordResponse : StandardEntityResponse
    {
        /// <summary>
        /// Gets the Id of the task record
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the time the task record was run
        /// </summary>
        public DateTime? TaskRun
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the intended task run time.
        /// </summary>
        public DateTime? IntendedTaskRun
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the task record name
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the scheduled task id
        /// </summary>
        public int ScheduledTaskId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the task record comment
        /// </summary>
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Id of the assigned contact
        /// </summary>
        public int? AssignedContactId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Id of the contact who completed the task
        /// </summary>
        public int? CompletedByContactId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a flag indicating whether the task is completed or not
        /// </summary>
        public bool Completed
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the completion date
        /// </summary>
        public DateTime? CompletedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the due date
        /// </summary>
        public DateTime? DueDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the name of the assigned user
        /// </summary>
        public string AssignedUser
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the task status from the status list
        /// </summary>
        public string TaskStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the details for the task
        /// </summary>
        public string StatusDetails
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the status event code
        /// </summary>
        public int EventStatusCode
        {
            get;
            set;
        }

        /// <summary>
        /// Get the status code for the task status
        /// </summary>
        public TaskRecordStatus? TaskStatusId
        {
            // Nullable here but not in TaskRecordFilterResponse, so a record with no status gives
            // null here.
            get;
            set;
        }

        /// <summary>
        /// Get the email id
        /// </summary>
        public int? EmailId
        {
            get;
            set;
        }

        /// <summary>
        /// Get the email subject
        /// </summary>
        public string EmailSubject
        {
            get;
            set;
        }

        /// <summary>
        /// Get a value indicating whether this instance has obligation conditions.
        /// </summary>
        public bool HasAssociatedObligationConditions
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a list of documents attached to a task
        /// </summary>
        public IEnumerable<DocumentResponse> Documents
        {
            // Unlike the scheduled task's list, this one has a setter and no initial value, so it
            // is null until assigned.
            get;
            set;
        }

        /// <summary>
        /// Gets the task details
        /// </summary>
        public string Details
        {
            get;
            set;
        }
    }
}
