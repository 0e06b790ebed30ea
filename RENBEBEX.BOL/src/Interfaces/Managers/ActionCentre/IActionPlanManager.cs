/*
 * Manages action plans: adding, relinking data and threshold rules, removing breaches, deleting,
 * and reading breaches and progress. AddAsync returns an int, and the other calls identify a plan
 * by an int.
 */
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.BOL.Interfaces.Managers.ActionCentre;

public interface IActionPlanManager
{
    Task<int> AddAsync(ActionPlan plan);
    /// <summary>
    /// Takes the plan id with lists of data ids (long) and threshold rule ids (int), not a whole
    /// plan object.
    /// </summary>
    Task UpdateAsync(int planId, IEnumerable<long> dataIds, IEnumerable<int> thresholdRuleIds);
    Task RemoveBreachesAsync(int actionPlanId, IEnumerable<ActionPlanBreach> breaches);
    Task<ActionPlan> GetAsync(int id);
    Task DeleteAsync(int actionPlanId);
    Task<IEnumerable<Breach>> GetBreachesAsync(int actionPlanId);
    /// <summary>
    /// The two flags widen the result to deleted and unassigned plans.
    /// </summary>
    Task<IEnumerable<ActionPlanProgress>> GetProgressAsync(int? planTypeId, IEnumerable<int> siteIds, bool includeDeleted, bool includeUnassigned);
}
