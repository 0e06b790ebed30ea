/*
 * Maps tblImportData, one imported value per row, to an entity with a three-part key: a
 * database-generated lImportDataID, the caller-supplied lBatchID and bDeferredAutoValidation. Most
 * inputs appear twice, as a text column and as a nullable numeric column of the same stem, such as
 * sSite and lSiteID, sDate and dtDate, or sLocationX and dLocationX. Nothing in the class keeps
 * such a pair consistent. Navigation references tie a row to batch data table, column and row
 * entities.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    using System.ComponentModel.DataAnnotations;

    [Table("tblImportData")]
    public class tblImportData
    {
        /// <summary>
        /// First key part. Identity means the database assigns the value on insert, so leave it
        /// unset on new objects.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal lImportDataID { get; set; }

        /// <summary>
        /// Second key part. None means the application supplies the value, and several rows may
        /// share one lBatchID because the other key parts tell them apart.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lBatchID { get; set; }

        [StringLength(100)]
        public string sVariable { get; set; }

        public int? lVariableID { get; set; }

        [StringLength(100)]
        public string sSite { get; set; }

        public int? lSiteID { get; set; }

        [StringLength(100)]
        public string sSamplePoint { get; set; }

        public int? lSamplePointID { get; set; }

        [StringLength(100)]
        public string sUnit { get; set; }

        public int? lUnitID { get; set; }

        [StringLength(100)]
        public string sSource { get; set; }

        public int? lSourceID { get; set; }

        /// <summary>
        /// Nullable date stored alongside the sDate and sTime text, and either may be set without
        /// the other.
        /// </summary>
        public DateTime? dtDate { get; set; }

        [StringLength(100)]
        public string sDate { get; set; }

        [StringLength(100)]
        public string sTime { get; set; }

        [StringLength(200)]
        public string sText { get; set; }

        public double? dValue { get; set; }

        [StringLength(5)]
        public string sTag { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        [StringLength(100)]
        public string sSampleType { get; set; }

        public int? lSampleTypeID { get; set; }

        public DateTime? dtEndDate { get; set; }

        [StringLength(100)]
        public string sEndDate { get; set; }

        [StringLength(100)]
        public string sEndTime { get; set; }

        [StringLength(100)]
        public string sLocationX { get; set; }

        public double? dLocationX { get; set; }

        [StringLength(100)]
        public string sLocationY { get; set; }

        public double? dLocationY { get; set; }

        [StringLength(100)]
        public string sLocationZ { get; set; }

        public double? dLocationZ { get; set; }

        [StringLength(50)]
        public string sSampleRef { get; set; }

        [StringLength(50)]
        public string sLabRef { get; set; }

        /// <summary>
        /// Nullable bool, so null, false and true are three distinct states, unlike the non-null
        /// bDeferredAutoValidation key part.
        /// </summary>
        public bool? bAutoValidation { get; set; }

        public DateTime? dtAnalysis { get; set; }

        [StringLength(50)]
        public string sAnalysis { get; set; }

        public double? dDetectionLimit { get; set; }

        [StringLength(20)]
        public string sDetectionLimit { get; set; }

        [StringLength(50)]
        public string sTestMethod { get; set; }

        public double? dUncertainty { get; set; }

        [StringLength(20)]
        public string sUncertainty { get; set; }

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

        public int? lDuplicateStatus { get; set; }

        [StringLength(400)]
        public string sHyperlink { get; set; }

        public int? lDataTableID { get; set; }

        public int? lRowID { get; set; }

        public int? lColumnID { get; set; }

        public bool? bChanged { get; set; }

        public int? lSampleRefID { get; set; }

        public int? lLabRefID { get; set; }
        
        /// <summary>
        /// Third key part, and non-nullable, so the same lImportDataID and lBatchID can appear
        /// twice, once with false and once with true.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public bool bDeferredAutoValidation { get; set; }

        /// <summary>
        /// Navigation references, each null unless assigned or loaded with the row.
        /// </summary>
        public virtual tblBatch_DataTable tblBatch_DataTable { get; set; }

        public virtual tblBatch_DataTable_Column tblBatch_DataTable_Column { get; set; }

        public virtual tblBatch_DataTable_Row tblBatch_DataTable_Row { get; set; }
    }
}
