/*
 * Maps one row of a reporting view as a read-only shape: for each selection and variable it
 * carries site and contact details and summary figures such as average, minimum, maximum, record
 * count and exceedance count. The data annotations supply both the key and the string length
 * limits, so these columns need no further mapping code.
 */
#pragma warning disable CS1591

namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class uvw_Report_DMR
    {
        /// <summary>
        /// lSelectionID and lVariableID are the two [Key] parts, ordered 0 and 1. Two view rows
        /// with the same pair resolve to one entity when tracked, so the view must not repeat that
        /// pair.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        /// <summary>
        /// All statistic columns are nullable, so a selection with no readings loads with nulls
        /// instead of failing to materialise.
        /// </summary>
        public double? AverageValue { get; set; }

        [StringLength(50)]
        public string sSiteLongName { get; set; }

        [StringLength(50)]
        public string sVariableLongName { get; set; }

        [StringLength(100)]
        public string sAddress { get; set; }

        [StringLength(50)]
        public string sTown { get; set; }

        [StringLength(50)]
        public string sCounty { get; set; }

        [StringLength(50)]
        public string sCountry { get; set; }

        [StringLength(20)]
        public string sPostcode { get; set; }

        [StringLength(20)]
        public string sSiteShortName { get; set; }

        [StringLength(100)]
        public string sPermitNumber { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVariableID { get; set; }

        [StringLength(50)]
        public string sUnit { get; set; }

        [StringLength(100)]
        public string sVariableUDF1 { get; set; }

        public int? CountRecords { get; set; }

        [StringLength(50)]
        public string sContact { get; set; }

        public DateTime? dtStart { get; set; }

        public DateTime? dtEnd { get; set; }

        public double? MinimumValue { get; set; }

        public double? MaximumValue { get; set; }

        public double? MinLowerLimit { get; set; }

        public double? MaxUpperLimit { get; set; }

        [StringLength(50)]
        public string sSelectionStoreName { get; set; }

        [StringLength(50)]
        public string sPhone { get; set; }

        [StringLength(50)]
        public string sClient { get; set; }

        [StringLength(100)]
        public string sSiteUDF1 { get; set; }

        [StringLength(1000)]
        public string sRole { get; set; }

        public int? CountExceedances { get; set; }

        [StringLength(100)]
        public string sVariableUDF4 { get; set; }

        [StringLength(100)]
        public string sVariableUDF5 { get; set; }

        public int? lVariableOrder { get; set; }
    }
}
