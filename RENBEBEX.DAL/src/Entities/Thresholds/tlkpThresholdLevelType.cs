/*
 * Maps tlkpThresholdLevelType, a lookup of named threshold level types with an importance and a
 * comment, plus the rules that point to each.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Thresholds;

[Table("tlkpThresholdLevelType")]
public class tlkpThresholdLevelType
{
    /// <summary>
    /// Starting with an empty set lets code add rules to a new instance without a null check.
    /// </summary>
    public tlkpThresholdLevelType()
    {
        ThresholdRules = new HashSet<tblThresholdRule>();
    }
    [Key]
    public int lThresholdLevelTypeID { get; set; }
    [StringLength(50)]
    public string? sThresholdLevelType { get; set; }
    public int? lImportance { get; set; }
    [StringLength(1000)]
    public string? sComment { get; set; }
    public ICollection<tblThresholdRule> ThresholdRules { get; set; }
}
