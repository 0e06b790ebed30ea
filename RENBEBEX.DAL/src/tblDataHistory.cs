/*
 * Maps a row of tblDataHistory: one value for a variable, sample point, source and sample type at
 * a date. Each row also carries its text form, tag, batch, location, analysis details,
 * user-defined fields and update stamp. Its own key is database-generated, and lDataID is a
 * separate, non-key decimal ID.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblDataHistory")]
    public partial class tblDataHistory
    {
        /// <summary>
        /// Identity means the database assigns this key on insert. Leave it at its default on new
        /// rows; the value is read back after saving. It is decimal, not int, as lDataID is.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal lDataHistoryID { get; set; }
        public decimal lDataID { get; set; }
        public int lVariableID { get; set; }
        public int lSamplePointID { get; set; }
        public int lSourceID { get; set; }
        public System.DateTime dtDate { get; set; }
        [StringLength(200)]
        public string sText { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no numeric value at all.
        /// </summary>
        public Nullable<double> dValue { get; set; }
        [StringLength(5)]
        public string sTag { get; set; }
        public int lBatchID { get; set; }
        public Nullable<int> bChanged { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public int lSampleTypeID { get; set; }
        public int bDeleted { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        /// <summary>
        /// dtEndDate and the three location coordinates are non-nullable, so every row holds a
        /// value; unset doubles save as 0.
        /// </summary>
        public System.DateTime dtEndDate { get; set; }
        public double dLocationX { get; set; }
        public double dLocationY { get; set; }
        public double dLocationZ { get; set; }
        /// <summary>
        /// yCalculated and lStatusID are single bytes, so their range is 0 to 255.
        /// </summary>
        public Nullable<byte> yCalculated { get; set; }
        public Nullable<System.DateTime> dtAnalysis { get; set; }
        public Nullable<double> dDetectionLimit { get; set; }
        [StringLength(100)]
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
        public Nullable<bool> bThresholdBreach { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lSampleRefID { get; set; }
        public Nullable<int> lLabRefID { get; set; }
    }
}
