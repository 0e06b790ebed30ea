/*
 * Maps each row of imported measurement detail to one object. It holds the raw data columns
 * (value, text, tag, batch, dates, location, lab and sample references, quality fields and five
 * user-defined text columns), followed by selection, site and source names. Thirteen properties
 * are marked [Key], and together, ordered by Column Order, they form the composite identity of a
 * row, so a row is told apart only by all of them at once. Every key part is non-nullable, and all
 * but the two dates and the three location doubles are declared as not database-generated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public partial class uvw_Report_010_DataImportedYesterday_Detail
    {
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
        /// bDeleted is an int key part, so rows that differ only in this flag load as different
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
        /// The three location doubles are key parts, so two rows with the same IDs and dates but
        /// different coordinates stay distinct entities.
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

        /// <summary>
        /// bThresholdBreach, lStatusID, lSampleRefID and lLabRefID are nullable, so rows lacking
        /// them load with null rather than failing.
        /// </summary>
        public bool? bThresholdBreach { get; set; }

        public byte? lStatusID { get; set; }

        public int? lSampleRefID { get; set; }

        public int? lLabRefID { get; set; }

        [Key]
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
        /// Expr1, Expr2 and Expr3 map by property name, since no Column attribute renames them.
        /// </summary>
        [StringLength(500)]
        public string Expr1 { get; set; }

        [StringLength(500)]
        public string Expr2 { get; set; }

        [StringLength(100)]
        public string Expr3 { get; set; }
    }
}
