/*
 * Describes one task record as a row in a filtered listing: id, name, run, due and planned dates,
 * status and assigned contact. The dates and ContactId are nullable, and the status comes both as
 * the TaskRecordStatus enum and as a display string.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.TaskRecords;

namespace RENBEBEX.PrinoNex.Models.Responses.ScheduledTasks
{
    public class TaskRecordFilterResponse
    {
        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public DateTime? RunOn
        {
            get;
            set;
        }

        public DateTime? DueOn
        {
            get;
            set;
        }

        public DateTime? PlannedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike TaskRecordResponse.TaskStatusId this is not nullable, so an unset value reads as
        /// the enum's zero value.
        /// </summary>
        public TaskRecordStatus TaskStatusId
        {
            get;
            set;
        }

        public string TaskStatus
        {
            get;
            set;
        }

        public int? ContactId
        {
            get;
            set;
        }

        public string ContactName
        {
            get;
            set;
        }
    }
}
