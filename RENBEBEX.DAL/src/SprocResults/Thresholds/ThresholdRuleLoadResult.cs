/*
 * Holds all settings of one threshold rule as settable properties with no behaviour. Apart from
 * lThresholdRuleID, every member is nullable. Any filter, comparison or breach setting may
 * therefore be null, and code reading it must treat null separately from false, 0 or an empty
 * range.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ThresholdRuleLoadResult
{
    public int lThresholdRuleID { get; set; }
    public int? lThresholdID { get; set; }
    public string sRuleName { get; set; }
    public bool? bFilterTime { get; set; }
    /// <summary>
    /// These are nullable start and end DateTimes, and nothing in this class checks that start
    /// precedes end.
    /// </summary>
    public DateTime? dtFilterStartTime { get; set; }
    public DateTime? dtFilterEndTime { get; set; }
    public bool? bFilterMonth { get; set; }
    /// <summary>
    /// yStartMonth and yEndMonth are bytes, so they hold 0 to 255, and this class does no range
    /// check.
    /// </summary>
    public byte? yStartMonth { get; set; }
    public byte? yEndMonth { get; set; }
    /// <summary>
    /// There is one nullable flag per weekday, Monday through Sunday.
    /// </summary>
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
    public byte? yNumericFilter { get; set; }
    public int? lNumericFilterObjectID { get; set; }
    public byte? yNumericFilterType { get; set; }
    public double? dFilterLow { get; set; }
    public double? dFilterHigh { get; set; }
    /// <summary>
    /// This is int?, unlike the neighbouring byte? members, so assigning it to a byte needs an
    /// explicit cast; the same holds for yComparisonInterpolation.
    /// </summary>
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
}
