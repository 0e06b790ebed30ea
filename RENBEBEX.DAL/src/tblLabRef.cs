/*
 * Maps one lab reference row keyed by lLabRefID, with nullable ids and single references for
 * sample point, sample type, source and det code, plus collections of resolved batch entries and
 * data rows. The constructor fills both collections with empty sets, so code can add to a new
 * object without a null check. CODE_ANALYSIS keeps the SuppressMessage attributes in the compiled
 * output.
 */
#define CODE_ANALYSIS

namespace RENBEBEX.DAL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel.DataAnnotations;

    [Table("tblLabRef")]
    public class tblLabRef
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblLabRef()
        {
            tblBatch_DataTable_ResolvedLabRef = new HashSet<tblBatch_DataTable_ResolvedLabRef>();
            tblDatas = new HashSet<tblData>();
        }

        [Key]
        public int lLabRefID { get; set; }

        [StringLength(50)]
        public string sLabRef { get; set; }

        /// <summary>
        /// dtUpdate is non-nullable while lUpdateUserID is nullable, so a row can record a time
        /// without a user.
        /// </summary>
        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        public int? lSamplePointID { get; set; }

        public int? lSampleTypeID { get; set; }

        public int? lSourceID { get; set; }

        public int? lDetCodeID { get; set; }

        public bool? bAnalysed { get; set; }

        public DateTime? dtAnalysis { get; set; }

        public DateTime? dtSampleReceived { get; set; }

        public bool bReported { get; set; }

        /// <summary>
        /// These strings are Required, so their columns are non-nullable. A new object leaves them
        /// null, and each must be set before saving. sComment has no StringLength, so no length
        /// limit is declared for it.
        /// </summary>
        [Required]
        public string sComment { get; set; }

        [Required]
        [StringLength(100)]
        public string sTestMethod { get; set; }

        [Required]
        [StringLength(50)]
        public string sMatrix { get; set; }

        [Required]
        [StringLength(1000)]
        public string sUDF1 { get; set; }

        [Required]
        [StringLength(1000)]
        public string sUDF2 { get; set; }

        [Required]
        [StringLength(1000)]
        public string sUDF3 { get; set; }

        [Required]
        [StringLength(1000)]
        public string sUDF4 { get; set; }

        [Required]
        [StringLength(1000)]
        public string sUDF5 { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblBatch_DataTable_ResolvedLabRef> tblBatch_DataTable_ResolvedLabRef { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblData> tblDatas { get; set; }

        /// <summary>
        /// Single navigation references, each null unless loaded or assigned.
        /// </summary>
        public virtual tblDetCode tblDetCode { get; set; }

        public virtual tblSamplePoint tblSamplePoint { get; set; }

        public virtual tblSampleType tblSampleType { get; set; }

        public virtual tblSource tblSource { get; set; }
    }
}
