/*
 * Entity linking a contact group to a selection folder with read, write and grant flags. It adds a
 * flag for all selections within the folder, plus an int deleted flag, audit fields, and
 * references to the group and folder.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblContactGroupSelectionFolder
    {
        [Key]
        public int EntryID { get; set; }
        public int lContactGroupID { get; set; }
        public int lSelectionFolderID { get; set; }
        public bool ReadAccess { get; set; }
        public bool WriteAccess { get; set; }
        public bool CanGrantOthers { get; set; }
        public bool bAllSelectionsWithin { get; set; }
        public int bDeleted { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public bool bAllUsersInContactGroup { get; set; }
    
        public virtual tblContactGroup tblContactGroup { get; set; }
        public virtual tblSelectionFolder tblSelectionFolder { get; set; }
    }
}
