/*
 * Maps imported measurement detail rows together with threshold level data, so each object pairs
 * one data row's columns with a level's name, action, comment, limits, date range, type and
 * importance. The class is [Keyless], so Entity Framework Core reads these rows without tracking
 * or saving them. The Column Order attributes remain on the data columns but define no key. All
 * Level_ properties are nullable, so rows whose level fields are NULL still load.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    [Keyless]
    public partial class uvw_Report_010_DataImportedYesterday_DetailWithThresholds
    {
        [StringLength(160)]
        public string Level_Name { get; set; }

        [StringLength(1000)]
        public string Level_Action { get; set; }

        [StringLength(1000)]
        public string Level_Comment { get; set; }

        /// <summary>
        /// Level_Lower_Limit and Level_Upper_Limit are each nullable, so either bound may be absent
        /// on its own.
        /// </summary>
        public double? Level_Lower_Limit { get; set; }

        public double? Level_Upper_Limit { get; set; }

        /// <summary>
        /// Level_Start_Date and Level_End_Date are independently nullable, so either end of the
        /// range may load as null.
        /// </summary>
        public DateTime? Level_Start_Date { get; set; }

        public DateTime? Level_End_Date { get; set; }

        [StringLength(50)]
        public string Level_Type { get; set; }

        /// <summary>
        /// Level_Importance is a nullable int, so a missing importance loads as null, not zero.
        /// </summary>
        public int? Level_Importance { get; set; }

        /// <summary>
        /// Unlike the plain detail view, this view is keyless, so two levels matched to one data
        /// row load as two entities.
        /// </summary>
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }

        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVariableID { get; set; }

        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSamplePointID { get; set; }

        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSourceID { get; set; }

        /// <summary>
        /// dtDate and dtEndDate are non-nullable, so a NULL in either column would fail when the
        /// row is materialized.
        /// </summary>
        [Column(Order = 4)]
        public DateTime dtDate { get; set; }

        [StringLength(200)]
        public string sText { get; set; }

        public double? dValue { get; set; }

        [StringLength(5)]
        public string sTag { get; set; }

        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lBatchID { get; set; }

        public int? bChanged { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSampleTypeID { get; set; }

        [Column(Order = 7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        [Column(Order = 8)]
        public DateTime dtEndDate { get; set; }

        /// <summary>
        /// The location coordinates are non-nullable doubles here, while the flag and status
        /// columns further down are nullable.
        /// </summary>
        [Column(Order = 9)]
        public double dLocationX { get; set; }

        [Column(Order = 10)]
        public double dLocationY { get; set; }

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

        /// <summary>
        /// bThresholdBreach is the data row's own nullable flag, read alongside the separate Level_
        /// columns, and nothing in the class links the two.
        /// </summary>
        public bool? bThresholdBreach { get; set; }

        public byte? lStatusID { get; set; }

        public int? lSampleRefID { get; set; }

        public int? lLabRefID { get; set; }

        /// <summary>
        /// lSelectionID is last in the column order, after the three location doubles.
        /// </summary>
        [Column(Order = 13)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(50)]
        public string SiteLongName { get; set; }

        [StringLength(20)]
        public string SiteShortName { get; set; }

        [StringLength(50)]
        public string SourceName { get; set; }

        /// <summary>
        /// Expr1, Expr2 and Expr3 take their column names from the property names, with the same
        /// lengths as in the plain detail class.
        /// </summary>
        [StringLength(500)]
        public string Expr1 { get; set; }

        [StringLength(500)]
        public string Expr2 { get; set; }

        [StringLength(100)]
        public string Expr3 { get; set; }
    }
}
