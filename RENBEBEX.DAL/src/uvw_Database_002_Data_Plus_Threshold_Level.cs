/*
 * Defines a flat row type carrying the same columns as uvw_Database_001_Data_Basic, plus a group
 * of threshold level columns and bExceedance, all mapped through data annotation attributes. A row
 * is identified by the same twelve key parts in the same Column Order sequence, 0 to 11. None of
 * the threshold columns is a key part, so they do not separate rows whose key values are equal.
 * The class is partial, so members may be added in another file.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class uvw_Database_002_Data_Plus_Threshold_Level
    {
        /// <summary>
        /// Every threshold column is nullable, so code reading them must handle null, for example
        /// before comparing a limit with dValue.
        /// </summary>
        [StringLength(100)]
        public string sThresholdLevelName { get; set; }

        [StringLength(1000)]
        public string sThresholdLevelAction { get; set; }

        [StringLength(1000)]
        public string sThresholdLevelComment { get; set; }

        public double? dThresholdLevelLowerLimit { get; set; }

        public double? dThresholdLevelUpperLimit { get; set; }

        public DateTime? dThresholdLevelStartDate { get; set; }

        public DateTime? dThresholdLevelEndDate { get; set; }

        [StringLength(50)]
        public string sThresholdLevelType { get; set; }

        /// <summary>
        /// Despite its s prefix, this property holds a nullable int rather than text.
        /// </summary>
        public int? sThresholdLevelImportance { get; set; }

        /// <summary>
        /// Integer key parts carry DatabaseGenerated(None), so the database does not produce them
        /// on insert and any code that adds rows must set them itself.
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

        [Key]
        [Column(Order = 4)]
        public DateTime dtDate { get; set; }

        [StringLength(200)]
        public string sText { get; set; }

        public double? dValue { get; set; }

        [StringLength(5)]
        public string sTag { get; set; }

        /// <summary>
        /// Order 5 places lBatchID directly after dtDate in the key even though it is declared
        /// later; a new key part needs its own unused Order value.
        /// </summary>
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
        /// bDeleted is an int inside the key, so rows that differ only in this value are separate
        /// entities.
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
        /// The location doubles are key parts, so key matching needs exactly equal values; 2.5 and
        /// 2.5000001 identify different rows.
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

        public int? lSampleRefID { get; set; }

        public byte? lStatusID { get; set; }

        public int? lLabRefID { get; set; }

        public int? lImportDataID { get; set; }

        [StringLength(50)]
        public string sSamplePointLongName { get; set; }

        [StringLength(20)]
        public string sSamplePointShortName { get; set; }

        [StringLength(50)]
        public string sSiteLongName { get; set; }

        [StringLength(20)]
        public string sSiteShortName { get; set; }

        [StringLength(1000)]
        public string sVariableLongName { get; set; }

        [StringLength(1000)]
        public string sVariableShortName { get; set; }

        [StringLength(50)]
        public string sSourceName { get; set; }

        [StringLength(50)]
        public string sUnit { get; set; }

        [StringLength(50)]
        public string sSampleType { get; set; }

        [StringLength(500)]
        public string sBatchName { get; set; }

        public DateTime? dtBatchAdded { get; set; }

        public int? lAutoImportID { get; set; }

        [StringLength(100)]
        public string sImportMethod { get; set; }

        /// <summary>
        /// Nothing here links bExceedance to bThresholdBreach, so each is a separate nullable bool
        /// that is set on its own.
        /// </summary>
        public bool? bExceedance { get; set; }
    }
}
