/*
 * Maps tblThresholdInstance: one threshold level for a sample point and variable, with optional
 * lower and upper limits, start and end dates, name, action text, comment and audit fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Thresholds;
[Table("tblThresholdInstance")]
public class ThresholdInstance
{
    [Key]
    public int lThresholdInstanceID { get; set; }
    public int? lThresholdLevelID { get; set; }
    public int? lSamplePointID { get; set; }
    public int? lVariableID { get; set; }
    public double? dLowerLimit { get; set; }
    public double? dUpperLimit { get; set; }
    public DateTime? dtDateStart { get; set; }
    public DateTime? dtDateEnd { get; set; }
    [StringLength(160)]
    public string? sName { get; set; }
    [StringLength(1000)]
    public string? sAction { get; set; }
    [StringLength(1000)]
    public string? sComment { get; set; }
    public int? lThresholdLevelTypeID { get; set; }
    public int? lUpdateUserID { get; set; }
    public DateTime? dtUpdate { get; set; }
    /// <summary>
    /// Unlike the other fields here, lStatusID is not nullable, so a new instance holds status 0
    /// until it is set.
    /// </summary>
    public byte lStatusID { get; set; }
}
