/*
 * Carries threshold rule IDs in sequence, empty rather than null by default.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Thresholds;

public class ThresholdRuleOrderRequest
{
    public IEnumerable<int> ThresholdRuleIds { get; set; } = [];
}
