/*
 * Describes one row of a report data source for Entity Framework through data annotations and has
 * no behavior of its own. Thirteen properties marked [Key] form a composite key, ordered by their
 * Column Order values, and Entity Framework uses that key to track each row it reads as a separate
 * entity. Nullable and free-text properties stay out of the key, and [StringLength] caps the text
 * columns for validation and schema mapping.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class uvw_Report_001_SelectedData
    {
        /// <summary>
        /// DatabaseGeneratedOption.None tells Entity Framework that this value is supplied with the
        /// row and is not produced by the database.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVariableID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSamplePointID { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSourceID { get; set; }

        /// <summary>
        /// If two rows share every key value, Entity Framework returns the first object it built
        /// for both of them, so all thirteen key parts together must single out one row.
        /// </summary>
        [Key]
        [Column(Order = 4)]
        public DateTime dtDate { get; set; }

        [StringLength(200)]
        public string sText { get; set; }

        public double? dValue { get; set; }

        [StringLength(5)]
        public string sTag { get; set; }

        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lBatchID { get; set; }

        public int? bChanged { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSampleTypeID { get; set; }

        /// <summary>
        /// bDeleted is part of the key, so a deleted row and a non-deleted row with otherwise equal
        /// keys are tracked as separate entities.
        /// </summary>
        [Key]
        [Column(Order = 7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        [Key]
        [Column(Order = 8)]
        public DateTime dtEndDate { get; set; }

        /// <summary>
        /// The location doubles are compared exactly as key values, so coordinates that differ only
        /// by rounding identify different entities.
        /// </summary>
        [Key]
        [Column(Order = 9)]
        public double dLocationX { get; set; }

        [Key]
        [Column(Order = 10)]
        public double dLocationY { get; set; }

        [Key]
        [Column(Order = 11)]
        public double dLocationZ { get; set; }

        public byte? yCalculated { get; set; }

        [StringLength(50)]
        public string sSampleRef { get; set; }

        [StringLength(50)]
        public string sLabRef { get; set; }

        public DateTime? dtAnalysis { get; set; }

        public double? dDetectionLimit { get; set; }

        [StringLength(50)]
        public string sTestMethod { get; set; }

        public double? dUncertainty { get; set; }

        [StringLength(10)]
        public string sDataQualifier { get; set; }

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

        public bool? bThresholdBreach { get; set; }

        public byte? lStatusID { get; set; }

        public int? lSampleRefID { get; set; }

        public int? lLabRefID { get; set; }

        /// <summary>
        /// Order 13 follows 11, so this is the last key part; the gap does not change the relative
        /// order of the composite key.
        /// </summary>
        [Key]
        [Column(Order = 13)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }
    }
}
