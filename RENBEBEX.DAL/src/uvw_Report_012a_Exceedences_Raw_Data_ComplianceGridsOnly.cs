/*
 * Receives one read-only row of a keyless Entity Framework Core result set, pairing a data
 * record's value and sample details with one compliance level's name, limits, dates and
 * importance. Its properties and attributes match the 012 and 012b classes one for one, so a
 * change to the mapped columns has to be made in each. The class has auto-properties only and no
 * logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// Keyless, so EF Core gives each row read its own instance without identity resolution, and
    /// the rows are never tracked, so changes made to them are not saved.
    /// </summary>
    [Keyless]
    public class uvw_Report_012a_Exceedences_Raw_Data_ComplianceGridsOnly
    {
        [StringLength(160)]
        public string Level_Name { get; set; }

        [StringLength(1000)]
        public string Level_Action { get; set; }

        [StringLength(1000)]
        public string Level_Comment { get; set; }

        /// <summary>
        /// Either limit may be null, and C# comparisons with a null double? return false, so 7.5
        /// &gt; Level_Upper_Limit is false when no upper limit is set.
        /// </summary>
        public double? Level_Lower_Limit { get; set; }

        public double? Level_Upper_Limit { get; set; }

        public DateTime? Level_Start_Date { get; set; }

        public DateTime? Level_End_Date { get; set; }

        [StringLength(50)]
        public string Level_Type { get; set; }

        public int? Level_Importance { get; set; }

        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(20)]
        public string Site_Short_Name { get; set; }

        /// <summary>
        /// The space after Site_ in this column name cannot appear in an identifier, so the
        /// attribute keeps the mapping while the property uses a double underscore.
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
        /// A non-nullable DateTime. A null in the view would fail when the row is read.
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
        /// Held as a long, so a data identifier of 3,000,000,000, past the int maximum, still reads
        /// without overflow.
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
