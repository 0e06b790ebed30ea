/*
 * Holds one row of per-selection summary statistics for a site, sample point and variable:
 * average, minimum, maximum, sample count and exceedence count, alongside the upper and lower
 * level limits. The class is [Keyless], so Entity Framework Core only reads these rows and never
 * tracks or saves them, and each row becomes its own object even when two rows are equal.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    [Keyless]
    public partial class uvw_Report_010_Aggregates
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        public DateTime? Selection_Start_Date { get; set; }

        public DateTime? Selection_End_Date { get; set; }

        [StringLength(20)]
        public string Site_Short_Name { get; set; }

        [StringLength(50)]
        public string Sample_Point_Long_Name { get; set; }

        [StringLength(1000)]
        public string Variable_Short_Name { get; set; }

        public double? Average { get; set; }

        public double? Minimum { get; set; }

        public double? Maximum { get; set; }

        /// <summary>
        /// The mapped column names contain spaces, so the Column attribute supplies them, and the
        /// property names use underscores in their place.
        /// </summary>
        [Column("How many samples")]
        public int? How_many_samples { get; set; }

        [Column("Nbr of Exceedences")]
        public int? Nbr_of_Exceedences { get; set; }

        public double? Level_Upper_Limit { get; set; }

        public double? Level_Lower_Limit { get; set; }
    }
}
