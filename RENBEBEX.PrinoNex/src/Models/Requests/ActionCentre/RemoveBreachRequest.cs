/*
 * Identifies one breach by its data id and threshold rule id.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.ActionCentre
{
    public class RemoveBreachRequest
    {
        public long DataId { get; set; }

        public int ThresholdRuleId { get; set; }
    }
}
