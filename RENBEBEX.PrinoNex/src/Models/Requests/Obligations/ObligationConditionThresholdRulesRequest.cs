/*
 * Pairs one threshold id with a list of threshold rule ids.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations;

public class ObligationConditionThresholdRulesRequest {
	public int ThresholdId { get; set; }
	public IEnumerable<int> ThresholdRuleIds { get; set; }
}
