/*
 * Holds one threshold rule id.
 */
namespace RENBEBEX.DAL.Results.Obligations;

public partial class ObligationConditionThresholdRuleResult
{
    public int lThresholdRuleId { get; set; }
}
