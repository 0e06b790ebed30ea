/*
 * Maps tblSiteGroupHistory rows, which have the columns of tblSiteGroup plus their own key,
 * lSiteGroupHistoryID. lSiteGroupID is a plain int with no navigation property, so nothing in this
 * class ties it to a group or stops several rows from sharing it.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSiteGroupHistory")]
    public class tblSiteGroupHistory
    {
        [Key]
        public int lSiteGroupHistoryID { get; set; }
        public int lSiteGroupID { get; set; }
        [Required]
        [StringLength(50)]
        public string sSiteGroup { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lContactID { get; set; }
    }
}
