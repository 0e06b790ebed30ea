/*
 * Filters for an action plan progress query: site ids, optional plan type id and two include
 * flags.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.ActionCentre
{
    public class ActionPlanProgressRequest
    {
        public IEnumerable<int> SiteIds { get; set; } = new List<int>();

        public int? PlanTypeId { get; set; }

        public bool IncludeDeleted { get; set; }

        public bool IncludeUnassigned { get; set; }
    }
}
