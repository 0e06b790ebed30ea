/*
 * Entity for tblTaskRecordHistory rows, under its own key lTaskRecordHistoryID. It repeats the
 * tblTaskRecord columns except lCompletedByContactID and dtIntendedRunDate, and adds
 * lTaskRecordID.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblTaskRecordHistory")]
    public class tblTaskRecordHistory
    {
        [Key]
        public int lTaskRecordHistoryID { get; set; }
        /// <summary>
        /// This is nullable, so a history row may carry no task record id.
        /// </summary>
        public Nullable<int> lTaskRecordID { get; set; }
        public Nullable<int> lScheduledTaskID { get; set; }
        public Nullable<System.DateTime> dtTaskRun { get; set; }
        public Nullable<int> lAssignedUserID { get; set; }
        public Nullable<bool> bTaskCompleted { get; set; }
        public Nullable<System.DateTime> dtDueDate { get; set; }
        public Nullable<System.DateTime> dtCompleted { get; set; }
        [StringLength(4000)]
        public string sComment { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lAssignedContactID { get; set; }
        public byte yTaskRecordStatusID { get; set; }
        /// <summary>
        /// As in tblTaskRecord, null or empty fails validation and the limit is 1000 characters.
        /// </summary>
        [Required]
        [StringLength(1000)]
        public string sStatusDetail { get; set; }
        /// <summary>
        /// Only lAssignedContactID names a contact here, and no attribute names the foreign key
        /// column for this navigation property.
        /// </summary>
        public virtual tblContact tblContact { get; set; }
        public virtual tblTaskRecordStatu tblTaskRecordStatu { get; set; }
    }
}
