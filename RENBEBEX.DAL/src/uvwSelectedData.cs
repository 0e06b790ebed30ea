/*
 * Maps the uvwSelectedData view: each row pairs a selection ID with one data value and its text,
 * tag, comment, location, lab and sample references, analysis details and five user-defined
 * fields, plus the names of its variable, unit, sample point, site, source and sample type.
 * Thirteen properties marked Key identify a row together, ordered by Column Order from 0 to 12.
 * The integer key parts are marked as not generated by the database.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("uvwSelectedData")]
    public class uvwSelectedData
    {
        /// <summary>
        /// The selection ID leads the key, so the same lDataID appearing under two selection IDs
        /// yields two rows with distinct identities.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }
        /// <summary>
        /// This is a long where the other ID parts are int, which allows data IDs past the int
        /// maximum of 2,147,483,647.
        /// </summary>
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVariableID { get; set; }
        [Key]
        [Column(Order=3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSamplePointID { get; set; }
        [Key]
        [Column(Order=4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSourceID { get; set; }
        /// <summary>
        /// dtDate and dtEndDate are both non-null DateTime key parts, so every row must carry both
        /// values.
        /// </summary>
        [Key]
        [Column(Order=5)]
        public System.DateTime dtDate { get; set; }
        [StringLength(200)]
        public string sText { get; set; }
        public Nullable<double> dValue { get; set; }
        [StringLength(5)]
        public string sTag { get; set; }
        [Key]
        [Column(Order=6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lBatchID { get; set; }
        /// <summary>
        /// A nullable int rather than a bool, so it can hold values other than 0 and 1, or none at
        /// all.
        /// </summary>
        public Nullable<int> bChanged { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        [Key]
        [Column(Order=7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSampleTypeID { get; set; }
        /// <summary>
        /// This is an int, not a bool, and it is part of the key, so rows that differ only in this
        /// value are separate entities.
        /// </summary>
        [Key]
        [Column(Order=8)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        [Key]
        [Column(Order=9)]
        public System.DateTime dtEndDate { get; set; }
        /// <summary>
        /// The coordinates are non-null doubles inside the key, so a null from the view cannot be
        /// held here, and identity compares exact double values: 1.0 and 1.0000001 give two
        /// different rows.
        /// </summary>
        [Key]
        [Column(Order=10)]
        public double dLocationX { get; set; }
        [Key]
        [Column(Order=11)]
        public double dLocationY { get; set; }
        [Key]
        [Column(Order=12)]
        public double dLocationZ { get; set; }
        public Nullable<int> lFieldLogID { get; set; }
        /// <summary>
        /// A nullable byte, so it holds a value from 0 to 255 or none.
        /// </summary>
        public Nullable<byte> yCalculated { get; set; }
        [StringLength(50)]
        public string sSampleRef { get; set; }
        [StringLength(50)]
        public string sLabRef { get; set; }
        public Nullable<System.DateTime> dtAnalysis { get; set; }
        public Nullable<double> dDetectionLimit { get; set; }
        [StringLength(50)]
        public string sTestMethod { get; set; }
        public Nullable<double> dUncertainty { get; set; }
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
        /// <summary>
        /// A nullable bool, so it has three states: true, false or no value.
        /// </summary>
        public Nullable<bool> bThresholdBreach { get; set; }
        /// <summary>
        /// Uses the same byte type as the key of tlkpStatu.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lSampleRefID { get; set; }
        public Nullable<int> lLabRefID { get; set; }
        /// <summary>
        /// Names for the variable, unit, sample point, site, source and sample type sit beside
        /// their IDs; variable names allow up to 1000 characters, while site and sample point short
        /// names allow 20.
        /// </summary>
        [StringLength(1000)]
        public string sVariableLongName { get; set; }
        [StringLength(1000)]
        public string sVariableShortName { get; set; }
        [StringLength(50)]
        public string sUnit { get; set; }
        [StringLength(50)]
        public string sSamplePointLongName { get; set; }
        [StringLength(20)]
        public string sSamplePointShortName { get; set; }
        [StringLength(20)]
        public string sSiteShortName { get; set; }
        [StringLength(50)]
        public string sSiteLongName { get; set; }
        [StringLength(50)]
        public string sSourceName { get; set; }
        [StringLength(50)]
        public string sSampleType { get; set; }
    }
}
