/*
 * Maps a reporting view of sample data joined with level details: each row gives the site, sample
 * point, variable, data source, value, selection date range and one level's name, limits, dates,
 * type and importance. Because the class is keyless, each view row becomes its own object, results
 * carry no change-tracking identity, and rows can be read but not saved back.
 */
#pragma warning disable CS1591

namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;

    /// <summary>
    /// Same columns as the daily five-day view, plus bThresholdBreach, and keyless like it.
    /// </summary>
    [Keyless]
    public class uvw_Report_MonthlyMaxAnnualRollingAverage
    {
        /// <summary>
        /// Column Order values 0 to 6 mark positions only. With no key they do not combine into an
        /// identity, so two rows with equal values in these columns are both kept.
        /// </summary>
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(20)]
        public string Site_Short_Name { get; set; }

        /// <summary>
        /// The view's column name contains a space after the underscore, which the Column attribute
        /// maps to the double-underscore property.
        /// </summary>
        [Column("Site_ Long_Name")]
        [StringLength(50)]
        public string Site__Long_Name { get; set; }

        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Sample_Point_ID { get; set; }

        [StringLength(20)]
        public string Sample_Point_Short_Name { get; set; }

        [StringLength(50)]
        public string Sample_Point_Long_Name { get; set; }

        /// <summary>
        /// Sample_Date is non-nullable; a null in the view cannot be loaded.
        /// </summary>
        [Column(Order = 2)]
        public DateTime Sample_Date { get; set; }

        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Variable_ID { get; set; }

        [StringLength(20)]
        public string Variable_Short_Name { get; set; }

        [StringLength(50)]
        public string Variable_Long_Name { get; set; }

        [StringLength(50)]
        public string Unit { get; set; }

        [StringLength(200)]
        public string Data_Text_Value { get; set; }

        public double? Data_Value { get; set; }

        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Data_Source_ID { get; set; }

        [StringLength(50)]
        public string Data_Source_Name { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        [StringLength(50)]
        public string sSampleRef { get; set; }

        public DateTime? Selection_Start_Date { get; set; }

        public DateTime? Selection_End_Date { get; set; }

        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Site_ID { get; set; }

        /// <summary>
        /// lDataID is a 64-bit column and needs a matching view column type.
        /// </summary>
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }

        [StringLength(100)]
        public string Level_Name { get; set; }

        [StringLength(1000)]
        public string Level_Action { get; set; }

        [StringLength(1000)]
        public string Level_Comment { get; set; }

        /// <summary>
        /// Both limits are nullable, so a level can have only a lower bound, only an upper bound,
        /// or neither.
        /// </summary>
        public double? Level_Lower_Limit { get; set; }

        public double? Level_Upper_Limit { get; set; }

        public DateTime? Level_Start_Date { get; set; }

        public DateTime? Level_End_Date { get; set; }

        [StringLength(50)]
        public string Level_Type { get; set; }

        public int? Level_Importance { get; set; }

        public int? lVariableOrder { get; set; }

        public int? lSamplePointOrder { get; set; }

        [StringLength(50)]
        public string sLabRef { get; set; }

        /// <summary>
        /// bThresholdBreach is a nullable bool, so a row has three states: true, false, or null
        /// when the view gives no value.
        /// </summary>
        public bool? bThresholdBreach { get; set; }
    }
}
