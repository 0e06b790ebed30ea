/*
 * Holds one group row, with each property bound to a column by its [Column] attribute. yGroupType
 * is a byte, so it ranges from 0 to 255.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationGroupSamplePointResult
    {
        [Column("yGroupType")]
        public byte yGroupType { get;set;}
        [Column("SPTGroupId")]
        public int SPTGroupId { get; set; }
        [Column("SPTName")]
        public string? SPTName { get; set; }
    }
}
