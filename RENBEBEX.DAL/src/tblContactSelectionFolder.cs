/*
 * Entity granting one contact read, write and grant rights on a selection folder, with a flag for
 * all selections within it. It also holds an int deleted flag, audit fields, and references to the
 * contact and folder.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblContactSelectionFolder
    {
        [Key]
        public int EntryID { get; set; }
        public int lContactID { get; set; }
        public int lSelectionFolderID { get; set; }
        public bool ReadAccess { get; set; }
        public bool WriteAccess { get; set; }
        public bool CanGrantOthers { get; set; }
        public bool bAllSelectionsWithin { get; set; }
        public int bDeleted { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
    
        public virtual tblContact tblContact { get; set; }
        public virtual tblSelectionFolder tblSelectionFolder { get; set; }
    }
}
