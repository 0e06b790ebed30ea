/*
 * Holds one task record for a predicted listing: id, run and due times, task and comment,
 * assignment, completion, status and a recurrence flag.
 */
using System;

namespace RENBEBEX.DAL.Results.ScheduledTasks
{
    public class usp_TaskRecord_ListPredictedBySelection_Result
    {
        public int lTaskRecordID { get; set; }
        /// <summary>
        /// dtTaskRun is non-nullable here and defaults to DateTime.MinValue.
        /// </summary>
        public DateTime dtTaskRun { get; set; }
        public string sTaskName { get; set; }
        public int lScheduledTaskID { get; set; }
        public string sComment { get; set; }
        public Nullable<int> lAssignedContactID { get; set; }
        /// <summary>
        /// bTaskCompleted is a plain bool here, whereas the other task record results use a
        /// nullable one.
        /// </summary>
        public bool bTaskCompleted { get; set; }
        public Nullable<System.DateTime> dtDueDate { get; set; }
        public string sAssignedUser { get; set; }
        public string sStatus { get; set; }
        /// <summary>
        /// yTaskRecordStatusID is nullable in this row.
        /// </summary>
        public Nullable<byte> yTaskRecordStatusID { get; set; }
        public bool bIsRecurring { get; set; }
    }
}
