/*
 * Maps tblSiteGroup: a required name of up to 50 characters, the update time and user, a computed
 * deleted flag, and optional status and contact ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Sites
{
    [Table("tblSiteGroup")]
    public class SiteGroup
    {
        [Key]
        [Column("lSiteGroupID")]
        public int Id { get; set; }

        [Required]
        [StringLength(50)]
        [Column("sSiteGroup")]
        public string Name { get; set; }

        [Column("dtUpdate")]
        public DateTime UpdateDate { get; set; }

        [Column("lUpdateUserID")]
        public int UpdateUserId { get; set; }

        /// <summary>
        /// Computed by the database, so setting Deleted in code does not change the stored value.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [Column("bDeleted")]
        public bool Deleted { get; set; }

        [Column("lStatusID")]
        public byte? StatusId { get; set; }

        [Column("lContactID")]
        public int? ContactId { get; set; }
    }
}
