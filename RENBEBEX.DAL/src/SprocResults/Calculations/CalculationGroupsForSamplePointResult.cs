/*
 * Holds one calculation group id and its long name, each bound by a [Column] attribute to a column
 * of the same name.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationGroupsForSamplePointResult
    {
        [Column("lCalcGroupId")]
        public int lCalcGroupId { get; set; }
        [Column("sLongName")]
        public string sLongName { get; set; }
    }
}
