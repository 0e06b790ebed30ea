/*
 * Entity for history rows of a calculation suite, mapped to tblCalcSuiteHistory, with its own key
 * so one suite ID can appear in many rows.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblCalcSuiteHistory")]
    public partial class tblCalcSuiteHistory
    {
        [Key]
        public int lCalcSuiteHistoryID { get; set; }
        public int lCalcSuiteID { get; set; }
        [StringLength(50)]
        public string sLongName { get; set; }
        [StringLength(20)]
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// This is a plain int here, while the suite entity has a computed bool, so values copied
        /// between them need converting.
        /// </summary>
        public int bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
