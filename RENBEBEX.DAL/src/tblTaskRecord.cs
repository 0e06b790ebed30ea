/*
 * Entity for tblTaskRecord rows, with navigation properties to a contact and to a task record
 * status. Every value column may be null except the key, yTaskRecordStatusID and the required
 * sStatusDetail.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblTaskRecord")]
    public class tblTaskRecord
    {
        [Key]
        public int lTaskRecordID { get; set; }
        public Nullable<int> lScheduledTaskID { get; set; }
        public Nullable<System.DateTime> dtTaskRun { get; set; }
        public Nullable<int> lAssignedUserID { get; set; }
        public Nullable<int> lCompletedByContactID { get; set; }
        public Nullable<bool> bTaskCompleted { get; set; }
        public Nullable<System.DateTime> dtDueDate { get; set; }
        public Nullable<System.DateTime> dtIntendedRunDate { get; set; }
        public Nullable<System.DateTime> dtCompleted { get; set; }
        [StringLength(4000)]
        public string sComment { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lAssignedContactID { get; set; }
        /// <summary>
        /// This is a non-nullable byte, so every row carries a status value from 0 to 255, even
        /// when the other columns are null.
        /// </summary>
        public byte yTaskRecordStatusID { get; set; }
        /// <summary>
        /// Required rejects null and empty strings, and StringLength caps the detail at 1000
        /// characters.
        /// </summary>
        [Required]
        [StringLength(1000)]
        public string sStatusDetail { get; set; }
    
        /// <summary>
        /// The class has two contact id columns, lCompletedByContactID and lAssignedContactID. No
        /// attribute here says which one this navigation property follows.
        /// </summary>
        public virtual tblContact tblContact { get; set; }
        public virtual tblTaskRecordStatu tblTaskRecordStatu { get; set; }
    }
}
