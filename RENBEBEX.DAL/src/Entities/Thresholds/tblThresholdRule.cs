/*
 * Maps tblThresholdRule, the settings of one threshold rule: which data it covers (time, month,
 * weekday and numeric filters, plus scope flags), how values are compared, consecutive-breach
 * settings, validity dates, order and audit fields. The optional level type is reached through the
 * tlkpThresholdLevelType navigation, whose ThresholdRules collection holds the other side of the
 * link.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Thresholds;

[Table("tblThresholdRule")]
public class tblThresholdRule
{
    [Key]
    public int lThresholdRuleID { get; set; }
    public int? lThresholdID { get; set; }
    [StringLength(100)]
    public string? sRuleName { get; set; }
    /// <summary>
    /// Each filter pairs a nullable on-switch with its bounds, and every part is nullable, so code
    /// reading them must treat null as a separate state.
    /// </summary>
    public bool? bFilterTime { get; set; }
    public DateTime? dtFilterStartTime { get; set; }
    public DateTime? dtFilterEndTime { get; set; }
    public bool? bFilterMonth { get; set; }
    public byte? yStartMonth { get; set; }
    public byte? yEndMonth { get; set; }
    public bool? bFilterMonday { get; set; }
    public bool? bFilterTuesday { get; set; }
    public bool? bFilterWednesday { get; set; }
    public bool? bFilterThursday { get; set; }
    public bool? bFilterFriday { get; set; }
    public bool? bFilterSaturday { get; set; }
    public bool? bFilterSunday { get; set; }
    public int? lThresholdLevelTypeID { get; set; }
    public bool? bAllVariables { get; set; }
    public bool? bAllSamplePoints { get; set; }
    public bool? bAllSources { get; set; }
    public bool? bAllSampleTypes { get; set; }
    public bool? bAllDataQualifiers { get; set; }
    /// <summary>
    /// The numeric filter and the comparison each hold a type byte, a target object ID, a location
    /// mapping and a sample point ID; the two interpolation fields are int, while their neighbours
    /// are byte.
    /// </summary>
    public byte? yNumericFilter { get; set; }
    public int? lNumericFilterObjectID { get; set; }
    public byte? yNumericFilterType { get; set; }
    public double? dFilterLow { get; set; }
    public double? dFilterHigh { get; set; }
    public int? yNumericFilterInterpolation { get; set; }
    public byte? yNumericFilterLocationMapping { get; set; }
    public int? lNumericFilterSamplePointID { get; set; }
    public int? yComparisonInterpolation { get; set; }
    public byte? yComparisonType { get; set; }
    public int? lComparisonObjectID { get; set; }
    public byte? yComparisonLocationMapping { get; set; }
    public int? lComparisonSamplePointID { get; set; }
    public DateTime? dtStartDate { get; set; }
    public DateTime? dtEndDate { get; set; }
    public byte? lStatusID { get; set; }
    public DateTime? dtUpdate { get; set; }
    public int? lUpdateUserID { get; set; }
    public int? lConsecutiveBreaches { get; set; }
    public int? lConsecutiveBreachWindow { get; set; }
    public int? lSuccessorThresholdRuleID { get; set; }
    public byte? yComparisonOperator { get; set; }
    public byte? yConsecutiveBreachMode { get; set; }
    public byte? yConsecutiveBreachPeriod { get; set; }
    public int? lOrder { get; set; }
    /// <summary>
    /// Apart from the key, this is the only non-nullable field, so a new rule starts with it false.
    /// </summary>
    public bool bCreateIndirectBreaches { get; set; }

    /// <summary>
    /// Virtual, so a lazy-loading proxy can override it; it is null whenever the level type has not
    /// been loaded or set.
    /// </summary>
    public virtual tlkpThresholdLevelType? tlkpThresholdLevelType { get; set; }
}
