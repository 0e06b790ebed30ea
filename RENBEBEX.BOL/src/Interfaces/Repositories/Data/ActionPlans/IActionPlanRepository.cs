/*
 * Read contract for action plans: by condition, not in a condition, or within a date range for all
 * plans, for one selection or for one obligation.
 */
using RENBEBEX.BOL.Domain.Actions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ActionPlans
{
    public interface IActionPlanRepository
    {
        /// <summary>
        /// The NonDataBound lookups take no date range, unlike the three plan queries below.
        /// </summary>
        Task<IEnumerable<ActionPlan>> GetNonDataBoundByConditionAsync(int conditionId);
        Task<IEnumerable<ActionPlan>> GetNonDataBoundNotInConditionAsync(int conditionId);
        Task<IEnumerable<ActionPlan>> GetPlansBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate);
        Task<IEnumerable<ActionPlan>> GetPlansAsync(DateTime fromDate, DateTime toDate);
        Task<IEnumerable<ActionPlan>> GetPlansByObligationAsync(int obligationId, DateTime fromDate, DateTime toDate);
    }
}
