/*
 * Maps one row of tblSiteGroup. sSiteGroup is required and capped at 50 characters, and the
 * database computes bDeleted, so saves through this class do not write it.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSiteGroup")]
    public class tblSiteGroup
    {
        [Key]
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
