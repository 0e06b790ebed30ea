using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// Read-only row of a report view, one per selection, site, sample point, sample date,
    /// variable, data source, data record and compliance level, carrying the value found and the
    /// level it is judged against. Rows of one data record differ only in level details, so it is
    /// keyless: each row materialises as its own entity.
    /// </summary>
    [Keyless]
    public class uvw_Report_011b_Extended_Incl_Suites_AllComplianceTypes
    {
        [StringLength(160)]
        public string Level_Name { get; set; }

        [StringLength(1000)]
        public string Level_Action { get; set; }

        [StringLength(1000)]
        public string Level_Comment { get; set; }

        /// <summary>
        /// Either limit may be null, meaning that side of the range is not bounded.
        /// </summary>
        public double? Level_Lower_Limit { get; set; }

        public double? Level_Upper_Limit { get; set; }

        public DateTime? Level_Start_Date { get; set; }

        [StringLength(50)]
        public string Level_Type { get; set; }

        public int? Level_Importance { get; set; }

        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(20)]
        public string Site_Short_Name { get; set; }

        /// <summary>
        /// The database column name holds a space after the underscore, so the property cannot
        /// match it by convention. Keep this mapping if the property is renamed.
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
        /// Sample_Date is a non-nullable DateTime. A null date in the view would fail
        /// materialisation.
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

        [StringLength(200)]
        public string Data_Text_Value { get; set; }

        /// <summary>
        /// Data_Value is null when only Data_Text_Value carries the result, so numeric comparisons
        /// against the limits must handle null.
        /// </summary>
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

        /// <summary>
        /// Suite_Short_Name is present only in the report 011 views that include suites.
        /// </summary>
        [StringLength(50)]
        public string Suite_Short_Name { get; set; }
    }
}
