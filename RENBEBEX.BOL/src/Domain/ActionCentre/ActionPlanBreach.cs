/*
 * Pairs a data id with a threshold rule id, the same two keys that ActionCentreBreach carries.
 */
namespace RENBEBEX.BOL.Domain.ActionCentre;

public class ActionPlanBreach
{
    public long DataId { get; set; }

    public int ThresholdRuleId { get; set; }
}
