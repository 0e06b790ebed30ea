/*
 * Receives one keyless Entity Framework Core row that joins a data record to a compliance level:
 * level name, action, limits, dates, type and importance, then the selection, site, sample point,
 * variable, value and data source the record belongs to. Only auto-properties appear, and
 * attributes set lengths, column order and the one renamed column. Rows are only read, never
 * tracked or saved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// Exceedance row with no restriction on compliance type in its name. The columns match the
    /// 012a and 012b classes, and like them it is keyless: each level row of a data row
    /// materialises as its own entity.
    /// </summary>
    [Keyless]
    public class uvw_Report_012_Exceedences_Raw_Data
    {
        [StringLength(160)]
        public string Level_Name { get; set; }

        [StringLength(1000)]
        public string Level_Action { get; set; }

        [StringLength(1000)]
        public string Level_Comment { get; set; }

        public double? Level_Lower_Limit { get; set; }

        public double? Level_Upper_Limit { get; set; }

        /// <summary>
        /// Both level dates are nullable, so Sample_Date &gt;= Level_Start_Date evaluates to false,
        /// not an error, when the start is null.
        /// </summary>
        public DateTime? Level_Start_Date { get; set; }

        public DateTime? Level_End_Date { get; set; }

        [StringLength(50)]
        public string Level_Type { get; set; }

        public int? Level_Importance { get; set; }

        /// <summary>
        /// Order values 0 to 6 only place columns; with no [Key] and the type keyless, they do not
        /// make rows unique, and EF Core does not use them for identity.
        /// </summary>
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(20)]
        public string Site_Short_Name { get; set; }

        /// <summary>
        /// The mapped column name contains a space after Site_, so this string must match the
        /// database exactly, while the property name is free to change.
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

        public double? Easting { get; set; }

        public double? Northing { get; set; }

        /// <summary>
        /// Non-nullable. A null date in the view cannot be materialised.
        /// </summary>
        [Column(Order = 2)]
        public DateTime Sample_Date { get; set; }

        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Variable_ID { get; set; }

        [StringLength(1000)]
        public string Variable_Short_Name { get; set; }

        [StringLength(1000)]
        public string Variable_Long_Name { get; set; }

        [StringLength(50)]
        public string Unit { get; set; }

        /// <summary>
        /// StringLength only records a maximum in the model and for validation; a longer value read
        /// from the database is not cut short.
        /// </summary>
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

        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }

        [StringLength(50)]
        public string SampleType { get; set; }

        [StringLength(50)]
        public string sSelectionStoreName { get; set; }
    }
}
