/*
 * Entity for tblSampleHistory with its own key, lSampleHistoryID. It repeats the scalar columns of
 * tblSample except sComment and sInternalComment. It has no navigation collections.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblSampleHistory")]
    public class tblSampleHistory
    {
        [Key]
        public int lSampleHistoryID { get; set; }
        /// <summary>
        /// lSampleID is nullable and has no navigation property, so a row can exist with no linked
        /// sample. Many rows may also share one lSampleID, because lSampleHistoryID alone is the
        /// key.
        /// </summary>
        public int? lSampleID { get; set; }
        [StringLength(50)]
        public string sSampleRef { get; set; }
        public DateTime? dtSampleTaken { get; set; }
        public DateTime? dtAnalysis { get; set; }
        public int? lSourceID { get; set; }
        public int? lSamplePointID { get; set; }
        public int? lSampleTypeID { get; set; }
        public DateTime? dtSampleReceived { get; set; }
        public bool? bReported { get; set; }
        public bool? bDeleted { get; set; }
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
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
    }
}
