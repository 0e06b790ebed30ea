/*
 * Maps tblLabRefHistory, which holds the same columns as tblLabRef plus lLabRefHistoryID, with no
 * collections and only the four single navigation references. Its composite key spans thirteen
 * columns, every property not declared with a nullable value type, in the order given by
 * Column(Order).
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

    [Table("tblLabRefHistory")]
    public class tblLabRefHistory
    {
        [Key]
        [Column(Order = 0)]
        public int lLabRefHistoryID { get; set; }

        /// <summary>
        /// lLabRefID is supplied by the application, not generated, and many history rows can share
        /// it because the other key parts differ.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lLabRefID { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string sLabRef { get; set; }

        /// <summary>
        /// Because dtUpdate and the text columns are key parts, two rows for one lab ref with the
        /// same dtUpdate but a different sUDF1 have distinct keys. Editing any key property changes
        /// which row the object denotes.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        public int? lSamplePointID { get; set; }

        public int? lSampleTypeID { get; set; }

        public int? lSourceID { get; set; }

        public int? lDetCodeID { get; set; }

        public bool? bAnalysed { get; set; }

        public DateTime? dtAnalysis { get; set; }

        public DateTime? dtSampleReceived { get; set; }

        [Key]
        [Column(Order = 4)]
        public bool bReported { get; set; }

        [Key]
        [Column(Order = 5)]
        public string sComment { get; set; }

        [Key]
        [Column(Order = 6)]
        [StringLength(100)]
        public string sTestMethod { get; set; }

        [Key]
        [Column(Order = 7)]
        [StringLength(50)]
        public string sMatrix { get; set; }

        [Key]
        [Column(Order = 8)]
        [StringLength(1000)]
        public string sUDF1 { get; set; }

        [Key]
        [Column(Order = 9)]
        [StringLength(1000)]
        public string sUDF2 { get; set; }

        [Key]
        [Column(Order = 10)]
        [StringLength(1000)]
        public string sUDF3 { get; set; }

        [Key]
        [Column(Order = 11)]
        [StringLength(1000)]
        public string sUDF4 { get; set; }

        [Key]
        [Column(Order = 12)]
        [StringLength(1000)]
        public string sUDF5 { get; set; }

        public virtual tblDetCode tblDetCode { get; set; }

        public virtual tblSamplePoint tblSamplePoint { get; set; }

        public virtual tblSampleType tblSampleType { get; set; }

        public virtual tblSource tblSource { get; set; }
    }
}
