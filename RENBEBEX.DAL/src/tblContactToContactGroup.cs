/*
 * Entity for a contact's membership in a contact group, mapped to tblContactToContactGroup. It
 * holds an int deleted flag, update time and user, a sync flag and references to both sides.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblContactToContactGroup")]
    public partial class tblContactToContactGroup
    {
        [Key]
        public int EntryID { get; set; }
        public int lContactID { get; set; }
        public int lContactGroupID { get; set; }
        public int bDeleted { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public bool bDatabaseSync { get; set; }
    
        public virtual tblContact tblContact { get; set; }
        public virtual tblContactGroup tblContactGroup { get; set; }
    }
}
