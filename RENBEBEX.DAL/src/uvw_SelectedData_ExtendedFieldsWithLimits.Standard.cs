/*
 * Maps a view with the same columns and six-part key as the extended-fields view, adding a lower
 * limit, an upper limit and a threshold level type for each reading.
 */
#pragma warning disable CS1591

namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class uvw_SelectedData_ExtendedFieldsWithLimits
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

        /// <summary>
        /// The limit columns are not key parts. If the view repeats one reading for several
        /// threshold levels, those rows share key values and resolve to one entity when tracked.
        /// </summary>
        public double? dLowerLimit { get; set; }

        public double? dUpperLimit { get; set; }

        /// <summary>
        /// sThresholdLevelType is limited to 50 characters and, like the limits, can be null, so a
        /// reading can load with no level type.
        /// </summary>
        [StringLength(50)]
        public string sThresholdLevelType { get; set; }
    }
}
