/*
 * Maps a view of selected data readings with extended fields, one row per selection, date,
 * variable, sample point, source and data id, carrying the text and numeric value, source, test
 * method, analysis date and comment.
 */
#pragma warning disable CS1591

namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class uvw_SelectedData_ExtendedFields
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [Key]
        [Column(Order = 1)]
        public DateTime dtDate { get; set; }

        [StringLength(200)]
        public string sText { get; set; }

        /// <summary>
        /// dValue is nullable while sText is a string, so a row can hold a text result with no
        /// number.
        /// </summary>
        public double? dValue { get; set; }

        [StringLength(50)]
        public string sSource { get; set; }

        [StringLength(50)]
        public string sTestMethod { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVariableID { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSamplePointID { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSourceID { get; set; }

        /// <summary>
        /// lDataID is a 64-bit key part, so the view column must also be a 64-bit integer type for
        /// rows to load.
        /// </summary>
        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }

        [StringLength(100)]
        public string sSourceUDF1 { get; set; }

        [StringLength(100)]
        public string sDataUDF1 { get; set; }

        public DateTime? dtAnalysis { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }
    }
}
