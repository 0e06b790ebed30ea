/*
 * Holds one task record for date-based queries: ids, run, due, intended, completed and update
 * times, completion flag, assignment, status code and display text for the user, task and status.
 */
using System;

namespace RENBEBEX.DAL.Results.ScheduledTasks
{
    public class TaskRecordByDateResult
    {
        public int lTaskRecordID { get; set; }
        public int? lScheduledTaskID { get; set; }
        /// <summary>
        /// Every date is nullable, so any stage of the record can be unset independently.
        /// </summary>
        public DateTime? dtTaskRun { get; set; }
        public int? lAssignedUserID { get; set; }
        public int? lCompletedByContactID { get; set; }
        public bool? bTaskCompleted { get; set; }
        public DateTime? dtDueDate { get; set; }
        public DateTime? dtIntendedRunDate { get; set; }
        public DateTime? dtCompleted { get; set; }
        public string? sComment { get; set; }
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lAssignedContactID { get; set; }
        /// <summary>
        /// yTaskRecordStatusID is a required byte (0 to 255), while sStatus and sStatusDetail carry
        /// text beside it.
        /// </summary>
        public byte yTaskRecordStatusID { get; set; }
        public string? sStatusDetail { get; set; }
        /// <summary>
        /// sAssignedUser, sTaskName and sStatus are display text held next to the numeric ids.
        /// </summary>
        public string? sAssignedUser { get; set; }
        public string? sTaskName { get; set; }
        public string? sStatus { get; set; }
    }
}
