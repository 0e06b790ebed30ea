/*
 * Data ids (long) and threshold rule ids sent to update an action plan; both start empty.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.ActionCentre
{
    public class UpdateActionPlanRequest
    {
        public IEnumerable<long> DataIds { get; set; } = new List<long>();

        public IEnumerable<int> ThresholdRuleIds { get; set; } = new List<int>();
    }
}
