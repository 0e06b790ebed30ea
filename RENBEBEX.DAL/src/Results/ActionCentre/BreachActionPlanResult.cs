/*
 * Holds one link from a breached data row and threshold rule to an action plan, with the plan's
 * status and name.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class BreachActionPlanResult
{
    public long lDataId { get; set; }
    public int lActionPlanId { get; set; }
    public int lPlanStatusId { get; set; }
    public string sName { get; set; } = string.Empty;
    public int lThresholdRuleId { get; set; }
}
