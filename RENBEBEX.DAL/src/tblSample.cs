/*
 * Entity for table tblSample. Each row describes one sample: its reference, taken, received and
 * analysis times, comments, and nullable links to a source, sample point and sample type. It also
 * holds reported and deleted flags and five sUDF strings. Two navigation collections reach related
 * tblData and tblBatch_DataTable_ResolvedSampleRef rows, and the constructor seeds both as empty
 * sets.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;

    [Table("tblSample")]
    public class tblSample
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblSample()
        {
            // Starting both collections as empty HashSets lets code add related rows to a new
            // sample without a null check. The attribute above silences the warning about
            // assigning virtual members inside a constructor.
            this.tblBatch_DataTable_ResolvedSampleRef = new HashSet<tblBatch_DataTable_ResolvedSampleRef>();
            tblDatas = new HashSet<tblData>();
        }

        [Key]
        public int lSampleID { get; set; }
        [StringLength(50)]
        public string sSampleRef { get; set; }
        public DateTime? dtSampleTaken { get; set; }
        /// <summary>
        /// ntext is SQL Server's unbounded Unicode text type, so these comments carry no length
        /// limit, unlike the 50-character sample reference.
        /// </summary>
        [Column(TypeName = "ntext")]
        public string sComment { get; set; }
        public DateTime? dtAnalysis { get; set; }
        public int? lSourceID { get; set; }
        public int? lSamplePointID { get; set; }
        [Column(TypeName = "ntext")]
        public string sInternalComment { get; set; }
        public int? lSampleTypeID { get; set; }
        public DateTime? dtSampleReceived { get; set; }
        /// <summary>
        /// Both flags are nullable, so null is a third state apart from false. A filter such as
        /// bDeleted == false does not match rows where bDeleted is null.
        /// </summary>
        public bool? bReported { get; set; }
        public bool? bDeleted { get; set; }
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
        /// <summary>
        /// sUDF1 to sUDF5 share the same 100-character limit.
        /// </summary>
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

        /// <summary>
        /// The setters stay public despite CA2227, so the collection can be replaced wholesale.
        /// Replacing it discards the HashSet the constructor created.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblBatch_DataTable_ResolvedSampleRef> tblBatch_DataTable_ResolvedSampleRef { get; set; }
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblData> tblDatas { get; set; }
    }
}
