/*
 * Holds one breach-list row with the same fields as BreachListPagedResult apart from lLastRow, but
 * every property here is nullable, so code must handle null for each one.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class usp_ActionCentre_BreachList_Result
{
    /// <summary>
    /// Names here end in ID, where BreachListPagedResult uses Id.
    /// </summary>
    public long? lDataID { get; set; }
    public DateTime? dtDate { get; set; }
    public string? sText { get; set; }
    public double? dValue { get; set; }
    public int? lVariableID { get; set; }
    public int? lSamplePointID { get; set; }
    public int? lThresholdRuleID { get; set; }
    public int? lActionPlanID { get; set; }
    public int? lActionPlanTaskID { get; set; }
    public int? lUserID { get; set; }
    public string? sSiteLongName { get; set; }
    public string? sSamplePointLongName { get; set; }
    public string? sVariableLongName { get; set; }
    public string? sUnit { get; set; }
    public string? sSource { get; set; }
    public string? sRuleName { get; set; }
    public int? lImportance { get; set; }
    public double? dUpperLimit { get; set; }
    public double? dLowerLimit { get; set; }
}
