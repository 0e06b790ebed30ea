/*
 * Maps each row of per-sample report data together with level columns and a suite short name. It
 * has the same selection, site, sample point, variable, value, source and selection-date columns
 * as the by-suite class, preceded by a level's name, action, comment, limits, start date, type and
 * importance. The class is [Keyless], so Entity Framework Core reads rows without tracking or
 * saving them, and the Column Order attributes on the ID and date properties define no key. There
 * is no Level_End_Date or Suite_Long_Name column here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    [Keyless]
    public partial class uvw_Report_011a_Extended_Incl_Suites_ComplianceGridsOnly
    {
        /// <summary>
        /// The Level_ columns are nullable. The view is keyless, so several levels for one sample
        /// come back as separate entities.
        /// </summary>
        [StringLength(160)]
        public string Level_Name { get; set; }

        [StringLength(1000)]
        public string Level_Action { get; set; }

        [StringLength(1000)]
        public string Level_Comment { get; set; }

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
        /// The double underscore stands for the underscore followed by a space in the mapped column
        /// name.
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
        /// Easting and Northing are nullable, while Sample_Date and the int and long IDs are not,
        /// so a NULL in any of those would fail at load time.
        /// </summary>
        public double? Easting { get; set; }

        public double? Northing { get; set; }

        /// <summary>
        /// Sample_Date holds the time of day as well, to the tick.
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
        /// Data_Value and Data_Text_Value are separate nullable columns, so a row may carry either,
        /// both or neither.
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

        /// <summary>
        /// lDataID is a long, unlike the int IDs, so it must stay long to hold values beyond the
        /// int range.
        /// </summary>
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }

        [StringLength(50)]
        public string SampleType { get; set; }

        [StringLength(50)]
        public string sSelectionStoreName { get; set; }

        /// <summary>
        /// Suite_Short_Name allows 50 characters here, where the by-suite class limits its
        /// Suite_Short_Name to 20.
        /// </summary>
        [StringLength(50)]
        public string Suite_Short_Name { get; set; }
    }
}
