/*
 * Maps tblSuiteHistory rows keyed by lSuiteHistoryID. Each row holds lSuiteID as a plain int,
 * together with names, a comment, a status and an optional lSampleTypeID.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSuiteHistory")]
    public class tblSuiteHistory
    {
        [Key]
        public int lSuiteHistoryID { get; set; }
        public int lSuiteID { get; set; }
        [StringLength(50)]
        public string sLongName { get; set; }
        [StringLength(20)]
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// bDeleted is a plain int written with the row rather than computed, so an unassigned
        /// value is saved as 0.
        /// </summary>
        public int bDeleted { get; set; }
        public Nullable<int> lSampleTypeID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
