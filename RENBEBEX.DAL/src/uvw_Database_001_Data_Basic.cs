/*
 * Defines a flat row type whose properties map one to one onto columns. Data annotation attributes
 * supply the mapping: which properties form the key, how long each string may be, and which values
 * may be null. A row is identified by a twelve-part composite key. The key sequence comes from the
 * Column Order values, not from the order the properties are declared in. The class is partial, so
 * more members can be added in another file of the same namespace.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class uvw_Database_001_Data_Basic
    {
        /// <summary>
        /// Integer key parts carry DatabaseGenerated(None), so the database does not produce their
        /// values on insert and any code that adds rows must set them itself.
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
        /// dtDate and dtEndDate are non-nullable key parts, so every row needs both; a DateTime
        /// that is never set holds DateTime.MinValue.
        /// </summary>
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
        /// later; any new key part needs its own unused Order value.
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
        /// bDeleted is an int rather than a bool and belongs to the key, so two rows that differ
        /// only in this value count as distinct rows.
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
        /// The three location doubles are key parts, so matching a row by key needs exactly equal
        /// floating values; 1.0 and 1.0000001 identify different rows.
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
    }
}
