using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// The view has no id column, and its names and limits need not be unique per row, so it is
    /// keyless: each row materialises as its own entity instance.
    /// </summary>
    [Keyless]
    public class uvw_Report_007_Exceedences
    {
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
