/*
 * Maps tblThresholdExceedance: a checked data row, the data row it was compared with, the instance
 * or rule applied, the limits used and whether it exceeded.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Thresholds;
[Table("tblThresholdExceedance")]
public class tblThresholdExceedance
{
    [Key]
    public long lThresholdExceedanceID { get; set; }
    public long? lCheckedDataID { get; set; }
    public long? lComparedDataID { get; set; }
    public int? lThresholdInstanceID { get; set; }
    public double? dUpperLimit { get; set; }
    public double? dLowerLimit { get; set; }
    public int? lThresholdRuleID { get; set; }
    public bool? bExceedance { get; set; }
}
