/*
 * One task record of a scheduled task: when it ran and when it was meant to run, who it is
 * assigned to and completed by, its due date, status, email link, documents and details.
 */
using RENBEBEX.BOL.Domain.Enums.TaskRecords;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.ScheduledTasks
{
    public class TaskRecordResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public DateTime? TaskRun { get; set; }
        public DateTime? IntendedTaskRun { get; set; }
        public string Name { get; set; }
        public int ScheduledTaskId { get; set; }
        public string Comment { get; set; }
        public int? AssignedContactId { get; set; }
        public int? CompletedByContactId { get; set; }
        public bool Completed { get; set; }
        public DateTime? CompletedOn { get; set; }
        /// <summary>
        /// Non-nullable, so an unset DueDate reads as default(DateTime), unlike the nullable dates
        /// around it.
        /// </summary>
        public DateTime DueDate { get; set; }
        public string AssignedUser { get; set; }
        public string TaskStatus { get; set; }
        public string StatusDetails { get; set; }
        public int EventStatusCode { get; set; }
        /// <summary>
        /// Nullable here, unlike the filter row's status, so a record may carry no
        /// TaskRecordStatus; TaskStatus is a separate string.
        /// </summary>
        public TaskRecordStatus? TaskStatusId { get; set; }
        public int? EmailId { get; set; }
        public string EmailSubject { get; set; }
        public bool HasAssociatedObligationConditions { get; set; }
        /// <summary>
        /// Settable and null until assigned, unlike the initialised get-only lists on other
        /// responses.
        /// </summary>
        public IEnumerable<DocumentResponse> Documents { get; set; }
        public string Details { get; set; }
    }
}
