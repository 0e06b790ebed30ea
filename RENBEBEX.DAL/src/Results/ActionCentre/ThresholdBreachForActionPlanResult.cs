/*
 * Holds one breach listed for an action plan: the data row, date, value, variable, sample point,
 * rule, names, unit, importance, limits, and the site's ID and permit number plus its source.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class ThresholdBreachForActionPlanResult
{
    public long lDataID { get; set; }
    public DateTime dtDate { get; set; }
    public string? sText { get; set; }
    public double? dValue { get; set; }
    public int lVariableID { get; set; }
    public int lSamplePointID { get; set; }
    public int lThresholdRuleID { get; set; }
    public string? sSiteLongName { get; set; }
    public string? sSamplePointLongName { get; set; }
    public string? sVariableLongName { get; set; }
    public string? sUnit { get; set; }
    public string? sRuleName { get; set; }
    /// <summary>
    /// lImportance is a plain int here, while the breach-list results hold it as int?.
    /// </summary>
    public int lImportance { get; set; }
    public double? dUpperLimit { get; set; }
    public double? dLowerLimit { get; set; }
    public int lSiteID { get; set; }
    public string? sPermitNumber { get; set; }
    public int lSourceID { get; set; }
    public string? sSourceName { get; set; }
}
