/*
 * Every property is nullable, so an object can exist with no limit, rule, level type or importance
 * set. Callers must check HasValue before using dUpperLimit, dLowerLimit or lDecimalPlaces.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class CheckPendingDataResult
{
    public int? lThresholdInstanceId { get; set; }
    public double? dUpperLimit { get; set; }
    public double? dLowerLimit { get; set; }
    public int? lThresholdRuleId { get; set; }
    public bool? bExceedance { get; set; }
    public bool? bTooComplicated { get; set; }
    public string sRuleName { get; set; }
    public string sAction { get; set; }
    public int? lThresholdLevelTypeId { get; set; }
    public int? lDecimalPlaces { get; set; }
    public int? lImportance { get; set; }
}
