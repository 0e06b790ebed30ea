/*
 * Carries one result row describing a task record: its scheduled task, assigned user and contact,
 * due, intended run and completion dates, completion flag, comment and update fields, plus text
 * for assigned user, task name and status. Nearly every value-type column is nullable, so callers
 * must check for a value before using it.
 */
using System;

namespace RENBEBEX.DAL.SprocResults.ScheduleTasks
{
    public class TaskRecordByDateResult
    {
        public int lTaskRecordID { get; set; }
        public Nullable<int> lScheduledTaskID { get; set; }
        public Nullable<System.DateTime> dtTaskRun { get; set; }
        public Nullable<int> lAssignedUserID { get; set; }
        public Nullable<int> lCompletedByContactID { get; set; }
        public Nullable<bool> bTaskCompleted { get; set; }
        public Nullable<System.DateTime> dtDueDate { get; set; }
        public Nullable<System.DateTime> dtIntendedRunDate { get; set; }
        public Nullable<System.DateTime> dtCompleted { get; set; }
        public string sComment { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lAssignedContactID { get; set; }
        /// <summary>
        /// Unlike the other numeric columns, this is a non-nullable byte, so it reads as 0 when
        /// never set.
        /// </summary>
        public byte yTaskRecordStatusID { get; set; }
        public string sStatusDetail { get; set; }
        public string sAssignedUser { get; set; }
        public string sTaskName { get; set; }
        public string sStatus { get; set; }
    }
}
