/*
 * Maps tblSourceGroupHistory rows, which have the scalar columns of tblSourceGroup under their own
 * key, lGroupHistoryID, with lGroupID as a plain int. bDeleted is an ordinary int written from
 * code, whereas tblSourceGroup's is a database-computed bool.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSourceGroupHistory")]
    public class tblSourceGroupHistory
    {
        [Key]
        public int lGroupHistoryID { get; set; }
        public int lGroupID { get; set; }
        [StringLength(50)]
        public string sLongName { get; set; }
        [StringLength(20)]
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public int bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
