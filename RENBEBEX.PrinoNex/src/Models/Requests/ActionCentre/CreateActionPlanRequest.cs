/*
 * Fields for creating an action plan; both id lists start empty rather than null, and Name starts
 * as an empty string.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.ActionCentre
{
    public class CreateActionPlanRequest
    {
        /// <summary>
        /// Data ids are int here, while UpdateActionPlanRequest uses long.
        /// </summary>
        public IEnumerable<int> DataIds { get; set; } = new List<int>();

        public int TypeId { get; set; }

        public int? SiteId { get; set; }

        public int? AssignedUserId { get; set; }

        public IEnumerable<int> ThresholdRuleIds { get; set; } = new List<int>();

        public string Name { get; set; } = string.Empty;
    }
}
