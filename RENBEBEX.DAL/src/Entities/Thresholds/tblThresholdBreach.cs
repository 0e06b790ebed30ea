/*
 * Maps tblThresholdBreach, linking a data row to a threshold rule, with optional instance and
 * group IDs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Thresholds;

[Table("tblThresholdBreach")]
public class tblThresholdBreach
{
    /// <summary>
    /// The caller must supply this value and lThresholdRuleID, because the database generates
    /// neither; Column Order puts them first and second.
    /// </summary>
    [Column(Order = 0)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public long lDataID { get; set; }
    public int? lThresholdInstanceID { get; set; }
    [Column(Order = 1)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int lThresholdRuleID { get; set; }
    public int? lThresholdBreachGroup { get; set; }
}
