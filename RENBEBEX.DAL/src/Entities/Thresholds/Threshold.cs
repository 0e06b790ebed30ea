/*
 * Maps tblThreshold: a named threshold with audit fields, a comment, deleted and preset flags, a
 * status byte, and five nullable scope flags that tblThresholdRule repeats.
 */
using RENBEBEX.DAL.Entities.Thresholds;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Thresholds;
[Table("tblThreshold")]
public class Threshold
{
    [Key]
    public int lThresholdID { get; set; }
    [StringLength(50)]
    public string? sName { get; set; }
    public int lUpdateUserID { get; set; }
    public DateTime? dtUpdate { get; set; }
    [StringLength(1000)]
    public string? sComment { get; set; }
    public bool bDeleted { get; set; }
    public bool bPreset { get; set; }
    public bool? bComplianceGrid { get; set; }
    public byte? lStatusID { get; set; }
    /// <summary>
    /// The scope flags are nullable, so each can be true, false or unset; bDeleted is not nullable
    /// and starts as false.
    /// </summary>
    public bool? bAllVariables { get; set; }
    public bool? bAllSamplePoints { get; set; }
    public bool? bAllSources { get; set; }
    public bool? bAllSampleTypes { get; set; }
    public bool? bAllDataQualifiers { get; set; }
}
