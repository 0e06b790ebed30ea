/*
 * Links one group id to one calculation id, with the group's long name, which may be null. Each
 * [Column] attribute names the column its property binds to.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationSamplePointGroupResult
    {
        [Column("lGroupId")]
        public int lGroupId { get; set; }
        [Column("lCalcId")]
        public int lCalcId { get; set; }
        [Column("sLongName")]
        public string? sLongName { get; set; }
    }
}
