/*
 * Reads action plans for a condition, a selection, an obligation or a due-date window, and maps
 * them to domain ActionPlan objects with the shared AutoMapper instance. Some methods call stored
 * procedures on the context and others query the plan and task tables directly. Each method wraps
 * its synchronous context work in AsyncHelper.Async and maps the result as its last step, so
 * callers receive mapped domain objects rather than database rows.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Actions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionPlans;
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.ActionPlans
{
    public class ActionPlanRepository : BaseRepository, IActionPlanRepository
    {
        private readonly IMapper _mapper;

        /// <summary>
        /// The Lazy context is handed to the base class, so the database context is only created
        /// when Context is first used.
        /// </summary>
        public ActionPlanRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<ActionPlan>> GetNonDataBoundByConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                // Keeps only the link rows whose lTypeID is 5 and looks up each linked plan by its
                // ObjectID, one query per link. FirstOrDefault gives null for a link with no
                // matching plan row, and that null stays in the list that is mapped.
                var actionPlans = Context.sproc_Obligation_Condition_ListLinks(conditionId, false)
                                                .ToList().Where(x => x.lTypeID == 5).Select(x => Context.tblActionPlans.FirstOrDefault(y => y.lActionPlanID == x.ObjectID)).ToList();
                return _mapper.Map<IEnumerable<ActionPlan>>(actionPlans);
            });
        }

        /// <summary>
        /// Retrieves all action plans that can be linked to the condition
        /// - ignores plans that are not site plans
        /// - ignores deleted site plans
        /// - ignores site plans with no tasks
        /// - ignores site plans whose tasks all have status 3
        /// - ignores site plans already linked to this condition
        /// </summary>
        /// <param name="conditionId">obligation condition ID</param>
        public Task<IEnumerable<ActionPlan>> GetNonDataBoundNotInConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                // Collects the ObjectIDs of plans already linked to the condition, from links with
                // lTypeID 5, so they can be excluded further down.
                var existingIds = Context.sproc_Obligation_Condition_ListLinks(conditionId, false).Where(y => y.lTypeID == 5).Select(x => x.ObjectID).ToList();

                // Collects the plan ids of every task whose status is not 3. A plan with several
                // such tasks appears several times, which does no harm because the list is only
                // used for Contains.
                var openPlansWithTasks = Context.tblActionPlanTasks.Where(x => x.lActionPlanTaskStatusID != 3).Select(x => x.lActionPlanID).ToList();

                var source_sitePlanIds = Context.tblActionPlans.Where(x => x.tblActionPlanType.bIsSitePlan == true && x.bDeleted == false && openPlansWithTasks.Contains(x.lActionPlanID)).Select(x =>x.lActionPlanID).ToList();

                // Except returns distinct ids, so each plan appears once. For example, site plan
                // ids {4, 7, 9} with existing links {7} give {4, 9}.
                var unusedIds = source_sitePlanIds.Except(existingIds).ToList();

                // Loads every plan row into memory and then keeps those whose id is in unusedIds.
                var actionPlans = Context.tblActionPlans.ToList().Where(x => unusedIds.Any(y => y==x.lActionPlanID));
                return _mapper.Map<IEnumerable<ActionPlan>>(actionPlans);

            });
        }

        public Task<IEnumerable<ActionPlan>> GetPlansBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                var tasks = Context.Usp_getActionPlansForSelection(selectionId, fromDate, toDate);
                return _mapper.Map<IEnumerable<ActionPlan>>(tasks);
            });
        }

        public Task<IEnumerable<ActionPlan>> GetPlansAsync(DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                // Selects each plan that is not deleted and has at least one task due within the
                // inclusive range. Distinct keeps a plan with several matching tasks from
                // appearing more than once. The query is not materialised here, so it runs when
                // the mapper enumerates it.
                var tasks = Context.tblActionPlanTasks
                    .Where(x => x.tblActionPlan.bDeleted == false && x.dtDateDue >= fromDate && x.dtDateDue <= toDate)
                    .Select(x => x.tblActionPlan)
                    .Distinct();
                return _mapper.Map<IEnumerable<ActionPlan>>(tasks);
            });
        }
        public Task<IEnumerable<ActionPlan>> GetPlansByObligationAsync(int obligationId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                var plans = Context.usp_ActionPlansForObligation(obligationId, fromDate, toDate);
                return _mapper.Map<IEnumerable<ActionPlan>>(plans);
            });
        }
    }
}
