/*
 * Holds one page row of a breach list: the breached data row's date, text and value, its variable,
 * sample point, site, source and rule, any linked plan, task and user, importance, limits and
 * lLastRow.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class BreachListPagedResult
{
    public long lDataId { get; set; }
    public DateTime dtDate { get; set; }
    public string? sText { get; set; }
    public double? dValue { get; set; }
    public int lVariableId { get; set; }
    public int lSamplePointId { get; set; }
    public int lThresholdRuleId { get; set; }
    /// <summary>
    /// Plan, task and user IDs are nullable, so a row can exist with no plan linked.
    /// </summary>
    public int? lActionPlanId { get; set; }
    public int? lActionPlanTaskId { get; set; }
    public int? lUserId { get; set; }
    public string sSiteLongName { get; set; } = string.Empty;
    public string sSamplePointLongName { get; set; } = string.Empty;
    public string sVariableLongName { get; set; } = string.Empty;
    public string? sUnit { get; set; }
    public string sSource { get; set; } = string.Empty;
    public string sRuleName { get; set; } = string.Empty;
    public int? lImportance { get; set; }
    public double? dUpperLimit { get; set; }
    public double? dLowerLimit { get; set; }
    public long lLastRow { get; set; }
}
