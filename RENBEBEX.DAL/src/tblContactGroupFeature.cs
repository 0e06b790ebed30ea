/*
 * Entity granting a feature to a contact group, with audit fields, an int deleted flag and a flag
 * for all users in the group. It also has virtual references to both linked entities.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class tblContactGroupFeature
    {
        [Key]
        public int EntryID { get; set; }
        public int lContactGroupID { get; set; }
        public int lFeatureID { get; set; }
        public int bDeleted { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public bool bAllUsersInContactGroup { get; set; }
    
        public virtual tblContactGroup tblContactGroup { get; set; }
        public virtual tblFeature tblFeature { get; set; }
    }
}
