/*
 * Maps tblSourceHistory rows keyed by lSourceHistoryID. Each row holds an lSourceID with name,
 * contact, comment, five UDF text columns and a status, and has no navigation properties.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSourceHistory")]
    public class tblSourceHistory
    {
        [Key]
        public int lSourceHistoryID { get; set; }
        public int lSourceID { get; set; }
        [StringLength(50)]
        public string sName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lContactID { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// bDeleted is an int while bPreset and bShowInMPField are bools, so each flag keeps its
        /// own type when values are copied in.
        /// </summary>
        public int bDeleted { get; set; }
        public bool bPreset { get; set; }
        [StringLength(100)]
        public string sUDF1 { get; set; }
        [StringLength(100)]
        public string sUDF2 { get; set; }
        [StringLength(100)]
        public string sUDF3 { get; set; }
        [StringLength(100)]
        public string sUDF4 { get; set; }
        [StringLength(100)]
        public string sUDF5 { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public bool bShowInMPField { get; set; }
    }
}
