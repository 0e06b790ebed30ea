/*
 * Entity linking a contact group to a selection with read, write and grant-to-others flags. It
 * also holds an int deleted flag, audit fields, a flag for all users in the group, and references
 * to both linked entities.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblContactGroupSelection
    {
        [Key]
        public int EntryID { get; set; }
        public int lContactGroupID { get; set; }
        public int lSelectionID { get; set; }
        public bool ReadAccess { get; set; }
        public bool WriteAccess { get; set; }
        public bool CanGrantOthers { get; set; }
        public int bDeleted { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public bool bAllUsersInContactGroup { get; set; }
    
        public virtual tblContactGroup tblContactGroup { get; set; }
        public virtual tblSelection tblSelection { get; set; }
    }
}
