/*
 * Maps rows of a report view whose shape matches uvw_Report_006_Data_Extended property for
 * property: nine nullable Level_* columns, then sample point, sample, variable, value and
 * data-source columns, ending with lDataID, SampleType and sSelectionStoreName. Because the two
 * classes are separate, a change to this view's columns has to be made here on its own. No
 * property is a key, so the Column(Order) numbers describe column order only, not identity.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// This maps a report view that adds compliance level columns to each data row. A data item
    /// comes once per level, and those rows differ only in level details, so it is keyless: each
    /// level row materialises as its own entity.
    /// </summary>
    [Keyless]
    public class uvw_Report_006a_Data_Extended_ComplianceGridsOnly
    {
        [StringLength(160)]
        public string Level_Name { get; set; }

        [StringLength(1000)]
        public string Level_Action { get; set; }

        [StringLength(1000)]
        public string Level_Comment { get; set; }

        /// <summary>
        /// Both limits are nullable doubles, so a row may carry one limit, both or neither. A NULL
        /// limit stays null rather than becoming 0.
        /// </summary>
        public double? Level_Lower_Limit { get; set; }

        public double? Level_Upper_Limit { get; set; }

        public DateTime? Level_Start_Date { get; set; }

        public DateTime? Level_End_Date { get; set; }

        [StringLength(50)]
        public string Level_Type { get; set; }

        public int? Level_Importance { get; set; }

        /// <summary>
        /// DatabaseGenerated(None) on lSelectionID and the other ordered ids only marks the values
        /// as coming from the view. With no key they play no part in identity, so the same values
        /// may repeat across rows.
        /// </summary>
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(20)]
        public string Site_Short_Name { get; set; }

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
        /// Data_Text_Value (up to 200 characters) and Data_Value are both nullable and independent
        /// of each other. Code reading a row has to check each one, since either can be NULL.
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

        /// <summary>
        /// This column is a long rather than an int. It must stay 64-bit to match the view
        /// column.
        /// </summary>
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }

        [StringLength(50)]
        public string SampleType { get; set; }

        [StringLength(50)]
        public string sSelectionStoreName { get; set; }
    }
}
