/*
 * Coordinates action plans across several repositories. It lists plan progress with assigned user
 * names filled in, loads a plan together with its tasks, and adds, deletes and updates plans.
 * Adding or updating links data ids to threshold rule ids in pairs. It then may apply auto-add
 * rules and, for plan types with schedule notification, refresh the earliest detection and copy
 * breaches into the historic table. Breach listing and removal pass straight through to
 * repositories.
 */
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.ActionCentre;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CustomForms;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
namespace RENBEBEX.BOL.Managers.ActionCentre
{
    public class ActionPlanManager : IActionPlanManager
    {
        private readonly IActionPlanRepository _actionPlanRepository;
        private readonly IActionPlanTypeRepository _actionPlanTypeRepository;
        private readonly ICustomFormSchedule6Repository _customFormSchedule6Repository;
        private readonly IActionPlanTaskRepository _actionPlanTaskRepository;
        private readonly IThresholdBreachRepository _thresholdBreachRepository;
        private readonly IUsersRepository _usersRepository;

        public ActionPlanManager(IActionPlanRepository actionPlanRepository, IActionPlanTypeRepository actionPlanTypeRepository, ICustomFormSchedule6Repository customFormSchedule6Repository, IActionPlanTaskRepository actionPlanTaskRepository, IThresholdBreachRepository thresholdBreachRepository, IUsersRepository usersRepository)
        {
            _actionPlanRepository = actionPlanRepository;
            _actionPlanTypeRepository = actionPlanTypeRepository;
            _customFormSchedule6Repository = customFormSchedule6Repository;
            _actionPlanTaskRepository = actionPlanTaskRepository;
            _thresholdBreachRepository = thresholdBreachRepository;
            _usersRepository = usersRepository;
        }

        public async Task<IEnumerable<ActionPlanProgress>> GetProgressAsync(int? planTypeId, IEnumerable<int> siteIds, bool includeDeleted, bool includeUnassigned)
        {
            // Plans and all users are fetched separately, and names are matched in memory.
            var plans = await _actionPlanRepository.GetProgressAsync(planTypeId, siteIds).ConfigureAwait(false);
            var users = await _usersRepository.GetAllUsersAsync().ConfigureAwait(false);
            foreach (var plan in plans.Where(p => p.AssignedUserId.HasValue))
            {
                // A user id with no matching user gets an empty name, so the filter below treats
                // that plan as unassigned.
                plan.AssignedUserName = users.FirstOrDefault(u => u.Id == plan.AssignedUserId)?.Name ?? string.Empty;
            }
            // For example, with both flags false, only non-deleted plans whose name is non-empty
            // are kept.
            return plans.Where(p => (includeDeleted || !p.IsDeleted) && (includeUnassigned || p.AssignedUserName.Length > 0)).ToList();
        }

        public async Task<int> AddAsync(ActionPlan plan)
        {
            // The plan is stored first, so the new id exists before data and rules are linked to
            // it.
            var planId = await _actionPlanRepository.AddAsync(plan).ConfigureAwait(false);
            await UpdatePlanDataAsync(planId, plan.TypeId, plan.DataIds, plan.ThresholdRuleIds).ConfigureAwait(false);
            return planId;
        }

        public async Task<ActionPlan> GetAsync(int id)
        {
            var plan = await _actionPlanRepository.GetAsync(id).ConfigureAwait(false);
            // The plan comes from the plan repository, and its tasks come from the task repository
            // and are appended to the plan's Tasks collection.
            plan.Tasks.AddRange(await _actionPlanTaskRepository.GetForAsync(id).ConfigureAwait(false));
            return plan;
        }

        public Task DeleteAsync(int actionPlanId)
        {
            return _actionPlanRepository.DeleteAsync(actionPlanId);
        }

        public async Task UpdateAsync(int planId, IEnumerable<long> dataIds, IEnumerable<int> thresholdRuleIds)
        {
            // The plan is reloaded only to get its type id, which the data update needs.
            var plan = await _actionPlanRepository.GetAsync(planId).ConfigureAwait(false);
            await UpdatePlanDataAsync(planId, plan.TypeId, dataIds, thresholdRuleIds).ConfigureAwait(false);
        }

        public Task<IEnumerable<Breach>> GetBreachesAsync(int actionPlanId)
        {
            return _thresholdBreachRepository.GetForAsync(actionPlanId);
        }

        public async Task RemoveBreachesAsync(int actionPlanId, IEnumerable<ActionPlanBreach> breaches)
        {
            // Breaches are removed one at a time, and each removal is awaited before the next
            // starts.
            foreach (var breach in breaches)
            {
                await _actionPlanRepository.RemoveBreachAsync(actionPlanId, breach).ConfigureAwait(false);
            }
        }

        private async Task UpdatePlanDataAsync(int planId, int planTypeId, IEnumerable<long> dataIds, IEnumerable<int> thresholdRuleIds)
        {
            var ruleAdded = false;
            // Nothing happens unless both sequences are given. They are paired by position.
            if (dataIds != null && thresholdRuleIds != null)
            {
                // The loop runs over the count of dataIds, so thresholdRuleIds needs at least as
                // many items or ElementAt throws. For example, data [10, 11] with rules [5, 7]
                // gives the pairs (10, 5) and (11, 7).
                for (var i = 0; i < dataIds.Count(); i++)
                {
                    // Each pass is combined into ruleAdded, so any pair that adds a rule decides
                    // that auto-add rules are applied.
                    ruleAdded |= await _actionPlanRepository.AddDataToAsync(planId, planTypeId, dataIds.ElementAt(i), thresholdRuleIds.ElementAt(i)).ConfigureAwait(false);
                }
                // Auto-add rules are applied once after the loop, not once per pair.
                if (ruleAdded)
                {
                    await _actionPlanRepository.ApplyAutoAddRulesAsync().ConfigureAwait(false);
                }
                // This check runs even when nothing was added, including when both sequences are
                // empty.
                if (await _actionPlanTypeRepository.IsScheduleNotificationAsync(planTypeId).ConfigureAwait(false))
                {
                    await _actionPlanRepository.UpdateEarliestDetectionAsync(planId).ConfigureAwait(false);
                    // The historic copy runs synchronously, after the earliest detection update.
                    _customFormSchedule6Repository.CopyBreachesIntoHistoricTable(planId);
                }
            }
        }
    }
}
