/*
 * Reads and writes Action Centre action plans, their breaches and their links to obligation
 * conditions through the data context, running each context call inside AsyncHelper.Async and
 * mapping the rows into domain types with the injected AutoMapper instance. Both breach queries
 * follow the same path: load breach rows for a selection, load the action plans for those rows'
 * data ids, attach to each breach the plans that match its data id and threshold rule id, and
 * derive its lowest plan status. The summary then counts breaches by importance and by that
 * status. The write methods pass their arguments straight to context procedures.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.DAL.Entities.ActionCentre;
using RENBEBEX.DAL.Results.ActionCentre;
using RENBEBEX.DAL.Results.Obligations;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.ActionCentre
{
    public class ActionPlanRepository : BaseRepository, IActionPlanRepository
    {
        #region Constants

        /// <summary>
        /// Sentinel plan type ids for GetProgressAsync: -1 asks for all site plan types and -2 for
        /// all breach plan types, in place of one concrete type id.
        /// </summary>
        private const int _allSiteActionPlansId = -1;
        private const int _allBreachActionPlansId = -2;

        #endregion

        #region Fields

        readonly IMapper _mapper;

        #endregion

        #region Constructors

        public ActionPlanRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        #endregion

        #region IActionPlanRepository

        /// <summary>
        /// Turns the sentinel ids into a null type id plus a site flag before calling the context:
        /// planTypeId -2 becomes (null, false), 5 stays (5, null), and a null planTypeId stays
        /// (null, null).
        /// </summary>
        public Task<IEnumerable<ActionPlanProgress>> GetProgressAsync(int? planTypeId, IEnumerable<int> siteIds)
        {
            return AsyncHelper.Async(() =>
            {
                bool? isSitePlanType = null;
                if (planTypeId == _allSiteActionPlansId)
                {
                    planTypeId = null;
                    isSitePlanType = true;
                }
                else if (planTypeId == _allBreachActionPlansId)
                {
                    planTypeId = null;
                    isSitePlanType = false;
                }

                var results = Context.GetActionPlanProgress(planTypeId, isSitePlanType, siteIds);
                return _mapper.Map<IEnumerable<ActionPlanProgress>>(results);
            });
        }

        /// <summary>
        /// Maps whatever single row GetActionPlan returns for the id; this method makes no
        /// existence check of its own.
        /// </summary>
        public Task<ActionPlan> GetAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetActionPlan(id);
                return _mapper.Map<ActionPlan>(results);
            });
        }

        public Task<ActionPlan> GetByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetActionPlanByName(name);
                return _mapper.Map<ActionPlan>(result);
            });
        }

        /// <summary>
        /// Builds four summary rows from the whole, unpaged breach list. Only
        /// ActionPlanBreachFilterMode.AllBreaches sends true as the procedure's flag; every other
        /// mode sends false. Each breach row must carry a data id, because lDataID!.Value throws
        /// when it is null.
        /// </summary>
        public Task<IEnumerable<ActionCentreBreachSummary>> GetBreachSummaryAsync(int selectionId, ActionPlanBreachFilterMode filterMode)
        {
            return AsyncHelper.Async(() =>
            {
                // Get the breach list to get the data breach and threshold rule ids.
                var breachList = Context.usp_ActionCentre_BreachList(
                    selectionId,
                    filterMode == ActionPlanBreachFilterMode.AllBreaches,
                    CurrentCultureName);

                // Get the action plans for these breaches.
                var breachActionPlans = Context.ListActionPlansForBreaches(breachList.Select(x => x.lDataID!.Value));

                // Map the results.
                var result = _mapper.Map<IEnumerable<ActionCentreBreach>>(breachList);

                // Attach the action plans to the breaches.
                foreach (var breach in result)
                {
                    // Plans are matched on both data id and threshold rule id, as in the paged
                    // list. A breach therefore takes its status only from its own rule's plans.
                    breach.ActionPlans = _mapper.Map<IEnumerable<ActionPlan>>(breachActionPlans.Where(x => x.lDataId == breach.DataId && x.lThresholdRuleId == breach.ThresholdRuleId));
                    // Min compares the enum's underlying values, so which status counts as lowest
                    // depends on how ActionPlanTaskStatus is numbered; a breach with no matching
                    // plans is set to Unassigned, which is how plan-less breaches reach the
                    // Unassigned column.
                    breach.LowestStatus = breach.ActionPlans.Any() ? breach.ActionPlans.Min(x => x.Status) : ActionPlanTaskStatus.Unassigned;
                }

                // Summarize the results.
                return (IEnumerable<ActionCentreBreachSummary>)new List<ActionCentreBreachSummary>
                {
                    // One row per severity in a fixed order (UpperLimit, Warning, Concern,
                    // Do_Not_Use), each counting breaches by lowest status. For example, a Warning
                    // breach whose only plan is Open adds one to the Warning row's Open. A breach
                    // of any other importance, or whose lowest status is none of these four, is in
                    // no count.
                    new() { Severity = BOL.Domain.Enums.Thresholds.BreachImportance.UpperLimit, Unassigned = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.UpperLimit, ActionPlanTaskStatus.Unassigned), Open = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.UpperLimit, ActionPlanTaskStatus.Open), InProgress = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.UpperLimit, ActionPlanTaskStatus.InProgress), Closed = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.UpperLimit, ActionPlanTaskStatus.Closed) },
                    new() { Severity = BOL.Domain.Enums.Thresholds.BreachImportance.Warning, Unassigned = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Warning, ActionPlanTaskStatus.Unassigned), Open = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Warning, ActionPlanTaskStatus.Open), InProgress = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Warning, ActionPlanTaskStatus.InProgress), Closed = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Warning, ActionPlanTaskStatus.Closed) },
                    new() { Severity = BOL.Domain.Enums.Thresholds.BreachImportance.Concern, Unassigned = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Concern, ActionPlanTaskStatus.Unassigned), Open = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Concern, ActionPlanTaskStatus.Open), InProgress = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Concern, ActionPlanTaskStatus.InProgress), Closed = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Concern, ActionPlanTaskStatus.Closed) },
                    new() { Severity = BOL.Domain.Enums.Thresholds.BreachImportance.Do_Not_Use, Unassigned = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Do_Not_Use, ActionPlanTaskStatus.Unassigned), Open = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Do_Not_Use, ActionPlanTaskStatus.Open), InProgress = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Do_Not_Use, ActionPlanTaskStatus.InProgress), Closed = CountBreaches(result, BOL.Domain.Enums.Thresholds.BreachImportance.Do_Not_Use, ActionPlanTaskStatus.Closed) }
                }.AsEnumerable();
            });
        }

        /// <summary>
        /// Paged counterpart of the summary's breach query: startRow and rowCount go to
        /// GetActionCentreBreachListPaged, and the plan lookup uses the page's distinct data ids,
        /// so plans are fetched only for breaches on this page.
        /// </summary>
        public Task<ActionCentreBreachListPage> GetBreachesPagedAsync(int selectionId, ActionPlanBreachFilterMode filterMode, int startRow, int rowCount)
        {
            return AsyncHelper.Async(() =>
            {
                // Get the paged breach list for the selection.
                var rows = Context.GetActionCentreBreachListPaged(
                    selectionId,
                    filterMode == ActionPlanBreachFilterMode.AllBreaches,
                    CurrentCultureName,
                    startRow,
                    rowCount);

                // Get the action plans for these breaches.
                var breachActionPlans = Context.ListActionPlansForBreaches(rows.Select(x => x.lDataId).Distinct());

                // Map the results.
                var result = _mapper.Map<IEnumerable<ActionCentreBreach>>(rows);

                // Attach the action plans to the breaches.
                foreach (var breach in result)
                {
                    // Matching on both data id and threshold rule id keeps a plan raised for
                    // another rule of the same data id off this breach.
                    breach.ActionPlans = _mapper.Map<IEnumerable<ActionPlan>>(breachActionPlans.Where(x => x.lDataId == breach.DataId && x.lThresholdRuleId == breach.ThresholdRuleId));
                    breach.LowestStatus = breach.ActionPlans.Any() ? breach.ActionPlans.Min(x => x.Status) : ActionPlanTaskStatus.Unassigned;
                }

                // LastRow is copied from the first row only; an empty page gives 0.
                return new ActionCentreBreachListPage
                {
                    LastRow = rows.Any() ? rows.First().lLastRow : 0,
                    Data = result
                };
            });
        }

        /// <summary>
        /// Only name, type id, site id and assigned user id are sent to CreateActionPlan; the int
        /// it returns is passed back unchanged.
        /// </summary>
        public Task<int> AddAsync(ActionPlan plan)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.CreateActionPlan(
                    plan.Name,
                    plan.TypeId,
                    plan.SiteId,
                    plan.AssignedUserId
                );
            });
        }

        /// <summary>
        /// Links one breach, given by data id and threshold rule id, to a plan; the bool comes
        /// straight from AddDataToActionPlan.
        /// </summary>
        public Task<bool> AddDataToAsync(int planId, int planTypeId, long dataId, int thresholdRuleId)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.AddDataToActionPlan(planId, planTypeId, dataId, thresholdRuleId);
            });
        }

        /// <summary>
        /// Runs the auto-rule procedure, which takes no arguments and hands nothing back here.
        /// </summary>
        public Task ApplyAutoAddRulesAsync()
        {
            return AsyncHelper.Async(() =>
            {
                Context.usp_ActionCentre_ApplyAutoRules();
            });
        }

        /// <summary>
        /// Runs UpdateActionPlanEarliestDetection for the single plan id; nothing is returned.
        /// </summary>
        public Task UpdateEarliestDetectionAsync(int actionPlanId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.UpdateActionPlanEarliestDetection(actionPlanId);
            });
        }

        /// <summary>
        /// Passes the whole data id collection to AddToActionCentreIgnoreList in one call; no
        /// threshold rule id is involved.
        /// </summary>
        public Task AddToIgnoreListAsync(IEnumerable<long> dataIds)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddToActionCentreIgnoreList(dataIds);
            });
        }

        /// <summary>
        /// Only DataId and ThresholdRuleId are read from the breach, and a null actionPlanBreach
        /// throws when the delegate runs.
        /// </summary>
        public Task RemoveBreachAsync(int actionPlanId, ActionPlanBreach actionPlanBreach)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveBreachFromActionPlan(actionPlanId, actionPlanBreach.DataId, actionPlanBreach.ThresholdRuleId);
            });
        }

        public Task RemoveFromIgnoreListAsync(IEnumerable<long> dataIds)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveFromActionCentreIgnoreList(dataIds);
            });
        }

        /// <summary>
        /// sitePlans defaults to false; the flag goes to GetOpenAndInProgressActionPlans and the
        /// rows are mapped to int/string pairs.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetOpenAndInProgressPlansAsync(bool sitePlans = false)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetOpenAndInProgressActionPlans(sitePlans);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }

        public Task DeleteAsync(int actionPlanId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteActionPlan(actionPlanId);
            });
        }

        /// <summary>
        /// The action plan link type selects action plan links. Each plan is then fetched with its own query; a
        /// link whose plan row no longer exists maps from null.
        /// </summary>
        public Task<IEnumerable<ActionPlan>> GetNonDataBoundByConditionAsync(int conditionId)
        {
            // The first ToList materialises the link rows, so each tblActionPlans lookup runs
            // while the second ToList walks them: one query per link, kept in link order.
            return AsyncHelper.Async(() =>
            {
                var actionPlans = Context.sproc_Obligation_Condition_ListLinks(conditionId)
                    .Where(x => x.lTypeID == (int)BOL.ClientData.Obligations.ObligationConditionType.ActionPlan)
                    .ToList()
                    .Select(x => Context.tblActionPlans.FirstOrDefault(y => y.lActionPlanID == x.ObjectID))
                    .ToList();

                return _mapper.Map<IEnumerable<ActionPlan>>(actionPlans);
            });
        }

        /// <summary>
        /// Candidate plans for linking to a condition: site plans that are not deleted, have at
        /// least one task that is not Closed, and are not already linked to the condition through a
        /// action plan link.
        /// </summary>
        public Task<IEnumerable<ActionPlan>> GetNonDataBoundNotInConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                // Get all action plan ids that are related to this condition.
                var conditionActionPlanIds = Context.sproc_Obligation_Condition_ListLinks(conditionId)
                    .Where(y => y.lTypeID == (int)BOL.ClientData.Obligations.ObligationConditionType.ActionPlan)
                    .Select(x => x.ObjectID)
                    .ToList();

                // Ids of plans with at least one task that is not Closed; a plan appears once per
                // such task, which does no harm because the list is only used with Contains. A
                // plan with no tasks is never included.
                var openPlansWithTasks = Context.tblActionPlanTasks
                    .Where(x => x.lActionPlanTaskStatusID != (int)ActionPlanTaskStatus.Closed)
                    .Select(x => x.lActionPlanID)
                    .ToList();

                // Keeps site plans that are not deleted and appear in the open-task list; Except
                // below then removes ids already linked to the condition and also drops
                // duplicates.
                var allNonDataBoundPlanIds = Context.tblActionPlans
                    .Where(x => x.tblActionPlanType.bIsSitePlan == true && x.bDeleted == false && openPlansWithTasks.Contains(x.lActionPlanID))
                    .Select(x => x.lActionPlanID)
                    .ToList();

                // Get IDs not used.
                var unusedIds = allNonDataBoundPlanIds
                    .Except(conditionActionPlanIds)
                    .ToList();

                // Get the original action plans.
                var allActionPlans = Context.tblActionPlans
                    .ToList()
                    .Where(x => unusedIds.Any(y => y == x.lActionPlanID));

                // allActionPlans is filtered in memory after tblActionPlans has been read in full,
                // and mapping enumerates it here.
                return _mapper.Map<IEnumerable<ActionPlan>>(allActionPlans);
            });
        }

        /// <summary>
        /// The date range is handed to Usp_getActionPlansForSelection, which decides how it bounds
        /// the plans.
        /// </summary>
        public Task<IEnumerable<ActionPlan>> GetPlansBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                var plans = Context.Usp_getActionPlansForSelection(selectionId, fromDate, toDate);
                return _mapper.Map<IEnumerable<ActionPlan>>(plans);
            });
        }

        /// <summary>
        /// A plan qualifies when it is not deleted and has a task due between fromDate and toDate,
        /// both ends inclusive; Distinct returns a plan once even when two or more of its tasks
        /// fall in the range.
        /// </summary>
        public Task<IEnumerable<ActionPlan>> GetPlansAsync(DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                var plans = Context.tblActionPlanTasks
                    .Where(x => x.tblActionPlan.bDeleted == false && x.dtDateDue >= fromDate && x.dtDateDue <= toDate)
                    .Select(x => x.tblActionPlan)
                    .Distinct();
                // The query is deferred, so it runs only when the mapper enumerates it.
                return _mapper.Map<IEnumerable<ActionPlan>>(plans);
            });
        }

        /// <summary>
        /// Same shape as GetPlansBySelectionAsync, but keyed on an obligation id and run through
        /// usp_ActionPlansForObligation.
        /// </summary>
        public Task<IEnumerable<ActionPlan>> GetPlansByObligationAsync(int obligationId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                var plans = Context.usp_ActionPlansForObligation(obligationId, fromDate, toDate);
                return _mapper.Map<IEnumerable<ActionPlan>>(plans);
            });
        }

        #endregion

        #region

        /// <summary>
        /// Counts breaches that match both importance and LowestStatus; the summary calls it
        /// sixteen times, each pass walking the whole mapped list, so LowestStatus must already be
        /// set on every breach.
        /// </summary>
        private int CountBreaches(IEnumerable<ActionCentreBreach> breaches, BOL.Domain.Enums.Thresholds.BreachImportance importance, ActionPlanTaskStatus taskStatus)
        {
            return breaches.Count(breach => breach.Importance == importance && breach.LowestStatus == taskStatus);
        }

        #endregion
    }
}
