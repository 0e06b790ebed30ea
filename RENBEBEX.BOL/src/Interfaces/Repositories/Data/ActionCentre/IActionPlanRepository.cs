/*
 * Declares asynchronous action plan storage. It covers plans by condition, selection, obligation
 * or date range, paged breach listings and summaries, and an ignore list of data ids. It also
 * covers plan creation, lookup and deletion, attaching data and removing breaches, applying
 * auto-add rules, earliest detection updates, and progress by plan type and sites.
 */
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre
{
    public interface IActionPlanRepository
    {
        Task<IEnumerable<ActionPlan>> GetNonDataBoundByConditionAsync(int conditionId);
        Task<IEnumerable<ActionPlan>> GetNonDataBoundNotInConditionAsync(int conditionId);
        Task<IEnumerable<ActionPlan>> GetPlansBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate);
        Task<IEnumerable<ActionPlan>> GetPlansAsync(DateTime fromDate, DateTime toDate);
        Task<IEnumerable<ActionPlan>> GetPlansByObligationAsync(int obligationId, DateTime fromDate, DateTime toDate);
        /// <summary>
        /// startRow and rowCount select the page, and the returned page is nullable.
        /// </summary>
        Task<ActionCentreBreachListPage?> GetBreachesPagedAsync(int selectionId, ActionPlanBreachFilterMode filterMode, int startRow, int rowCount);
        /// <summary>
        /// Ignore list changes take data ids as long, the same width as the data id in
        /// AddDataToAsync.
        /// </summary>
        Task AddToIgnoreListAsync(IEnumerable<long> dataIds);
        Task RemoveFromIgnoreListAsync(IEnumerable<long> dataIds);
        /// <summary>
        /// sitePlans defaults to false when the caller omits it.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetOpenAndInProgressPlansAsync(bool sitePlans = false);
        Task<ActionPlan?> GetByNameAsync(string name);
        Task<int> AddAsync(ActionPlan plan);
        /// <summary>
        /// The plan type id and threshold rule id travel with the data id, and the call yields a
        /// bool.
        /// </summary>
        Task<bool> AddDataToAsync(int planId, int planTypeId, long dataId, int thresholdRuleId);
        Task RemoveBreachAsync(int actionPlanId, ActionPlanBreach actionPlanBreach);
        Task DeleteAsync(int actionPlanId);
        Task ApplyAutoAddRulesAsync();
        Task<ActionPlan> GetAsync(int id);
        Task UpdateEarliestDetectionAsync(int actionPlanId);
        /// <summary>
        /// planTypeId is nullable, so progress can be requested without a plan type.
        /// </summary>
        Task<IEnumerable<ActionPlanProgress>> GetProgressAsync(int? planTypeId, IEnumerable<int> siteIds);
        Task<IEnumerable<ActionCentreBreachSummary>> GetBreachSummaryAsync(int selectionId, ActionPlanBreachFilterMode filterMode);
    }
}
