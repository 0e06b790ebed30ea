/*
 * Entity granting one contact read, write and grant-to-others rights on a selection. It also holds
 * an int deleted flag, update time and user, and references to the contact and selection.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblContactSelection
    {
        [Key]
        public int EntryID { get; set; }
        public int lContactID { get; set; }
        public int lSelectionID { get; set; }
        public bool ReadAccess { get; set; }
        public bool WriteAccess { get; set; }
        public bool CanGrantOthers { get; set; }
        public int bDeleted { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
    
        public virtual tblContact tblContact { get; set; }
        public virtual tblSelection tblSelection { get; set; }
    }
}
