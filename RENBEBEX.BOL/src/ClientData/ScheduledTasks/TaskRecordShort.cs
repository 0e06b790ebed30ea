/*
 * Client form of one run of a scheduled task, filled from one usp_TaskRecord_Load row. Each date
 * is kept twice: as a nullable DateTime and as text made with ToString in the current culture.
 * Each text field is derived from its date property.
 */
using System;
using System.Linq;

using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.ScheduledTasks
{
    public class TaskRecordShort
    {
        public int? lTaskRecordID { get; set; }
        public int? lScheduledTaskID { get; set; }
        public DateTime? dtTaskRun { get; set; }
        public string stTaskRun { get; set; }
        public int? AssignedContctID { get; set; }
        public bool? bTaskCompleted { get; set; }       
        public DateTime? dtDueDate { get; set; }
        public string stDueDate { get; set; }
        public DateTime? dtCompleted { get; set; }
        public string stCompleted { get; set; }
        public string sComment { get; set; }        
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
        public string stUpdate { get; set; }
        public string sAssignedUser { get; set; }

        public TaskRecordShort()
        {
        }

        /// <summary>
        /// Creates TaskRecordShort instance from the DB representation 
        /// </summary>
        /// <param name="pItem"></param>
        public TaskRecordShort(RENBEBEX.DAL.usp_TaskRecord_Load_Result pItem)
        {
            this.lTaskRecordID = pItem.lTaskRecordID;
            this.lScheduledTaskID = pItem.lScheduledTaskID;
            this.dtTaskRun = pItem.dtTaskRun;
            // Reads the property assigned just above, so it must stay after that line. ToString on
            // a DateTime? with no value yields an empty string, so an unset run, due, completed or
            // update date gives "".
            this.stTaskRun = this.dtTaskRun.ToString();
            // The result's lAssignedContactID is stored under AssignedContctID.
            this.AssignedContctID = pItem.lAssignedContactID;
            this.bTaskCompleted = pItem.bTaskCompleted;
            this.dtDueDate = pItem.dtDueDate;
            this.stDueDate = this.dtDueDate.ToString();
            this.dtCompleted = pItem.dtCompleted;
            this.stCompleted = this.dtCompleted.ToString();
            this.sComment = pItem.sComment;
            this.lUpdateUserID = pItem.lUpdateUserID;
            this.dtUpdate = pItem.dtUpdate;
            this.stUpdate = this.dtUpdate.ToString();
            this.sAssignedUser = pItem.sAssignedUser;            
        }
    }
}
