/*
 * Maps tblFactorHistory: the columns of tblFactor plus its own key. lFactorID is a required int
 * with no navigation back to tblFactor.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblFactorHistory")]
    public partial class tblFactorHistory
    {
        [Key]
        public int lFactorHistoryID { get; set; }
        public int lFactorID { get; set; }
        /// <summary>
        /// Follows the same Required and 200-character rules as sFactorName in tblFactor, so a name
        /// valid in one class is valid in the other.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string sFactorName { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        [StringLength(5)]
        public string sObjectFilter { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        [StringLength(4000)]
        public string sComment { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
