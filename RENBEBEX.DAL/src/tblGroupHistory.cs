/*
 * Maps one row of tblGroupHistory to an entity keyed by lGroupHistoryID. It holds group names,
 * site, updating user and time, a comment and status fields. lGroupID is not part of the key, so
 * many rows can share one group.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

    [Table("tblGroupHistory")]
    public class tblGroupHistory
    {
        [Key]
        public int lGroupHistoryID { get; set; }
        public int lGroupID { get; set; }
        [StringLength(50)]
        public string sLongName { get; set; }
        [StringLength(20)]
        public string sShortName { get; set; }
        public int lSiteID { get; set; }
        public int lUpdateUserID { get; set; }
        public DateTime dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public int bDeleted { get; set; }
        public byte? lStatusID { get; set; }
        public int? lContactID { get; set; }
    }
}
