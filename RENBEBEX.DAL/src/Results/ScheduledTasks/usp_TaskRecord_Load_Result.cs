/*
 * Holds one fully loaded task record: run, due, completed, update and intended dates, completion
 * and escalation flags, assignment, status code and text, task name, update user and a linked
 * email id and subject. Its strings start null.
 */
using System;

namespace RENBEBEX.DAL.Results.ScheduledTasks
{
    public class usp_TaskRecord_Load_Result
    {
        public int lTaskRecordID { get; set; }
        public Nullable<int> lScheduledTaskID { get; set; }
        /// <summary>
        /// All the dates are nullable, so a record may have run without being due or completed.
        /// </summary>
        public Nullable<System.DateTime> dtTaskRun { get; set; }
        public Nullable<int> lAssignedUserID { get; set; }
        public Nullable<int> lCompletedByContactID { get; set; }
        public Nullable<bool> bTaskCompleted { get; set; }
        public Nullable<System.DateTime> dtDueDate { get; set; }
        public Nullable<System.DateTime> dtCompleted { get; set; }
        public string sComment { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sAssignedUser { get; set; }
        public Nullable<int> lAssignedContactID { get; set; }
        /// <summary>
        /// yTaskRecordStatusID is a required byte here, while sStatus and sStatusDetail hold text
        /// beside it.
        /// </summary>
        public byte yTaskRecordStatusID { get; set; }
        public string sStatusDetail { get; set; }
        public string sStatus { get; set; }
        public string sTaskName { get; set; }
        public string sUpdateUser { get; set; }
        /// <summary>
        /// lEmailID and sSubject describe an optional email; the id is null when none is linked.
        /// </summary>
        public Nullable<int> lEmailID { get; set; }
        public string sSubject { get; set; }
        /// <summary>
        /// bTaskEscalated is nullable, giving three states.
        /// </summary>
        public Nullable<bool> bTaskEscalated { get; set; }
        public Nullable<System.DateTime> dtIntendedRunDate { get; set; }
    }
}
