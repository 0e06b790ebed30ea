using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// lSelectionID is the only key, so every row sharing a selection materialises as the same
    /// entity instance as the first row read.
    /// </summary>
    public class uvw_Report_007a_Exceedences_ComplianceGridOnly
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [StringLength(50)]
        public string Sample_Point_Long_Name { get; set; }

        [StringLength(1000)]
        public string Variable_Long_Name { get; set; }

        public double? Average { get; set; }

        public double? Minimum { get; set; }

        public double? Maximum { get; set; }

        /// <summary>
        /// The column names contain spaces. These attributes bind them to the property names.
        /// </summary>
        [Column("How many samples")]
        public int? How_many_samples { get; set; }

        [Column("Nbr of Exceedences")]
        public int? Nbr_of_Exceedences { get; set; }

        public double? Level_Upper_Limit { get; set; }

        public double? Level_Lower_Limit { get; set; }
    }
}
