/*
 * Reads action plan tasks by selection, by obligation, by due-date window or by id, and maps them
 * to domain ActionPlanTask objects with the shared AutoMapper instance. The list methods wrap
 * synchronous context calls in AsyncHelper.Async. The single-task lookup instead chains its
 * mapping onto Entity Framework's own async query.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Actions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionPlans;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.ActionPlans
{
    public class ActionPlanTaskRepository : BaseRepository, IActionPlanTaskRepository
    {
        private readonly IMapper _mapper;

        public ActionPlanTaskRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<ActionPlanTask>> GetTasksBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                var tasks = Context.Usp_getActionPlanTasksForSelection(selectionId, fromDate, toDate);
                return _mapper.Map<IEnumerable<ActionPlanTask>>(tasks);
            });
        }

        public Task<IEnumerable<ActionPlanTask>> GetTasksAsync(DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                // Tasks of deleted plans are left out, and both ends of the date range are
                // inclusive. Ordering by plan id and then by lOrder keeps each plan's tasks
                // together and in their stored order.
                var tasks = Context.tblActionPlanTasks
                    .Where(x => x.tblActionPlan.bDeleted == false && x.dtDateDue >= fromDate && x.dtDateDue <= toDate)
                    .OrderBy(x=>x.lActionPlanID)
                    .ThenBy(x=>x.lOrder)
                    .ToList();
                return _mapper.Map<IEnumerable<ActionPlanTask>>(tasks);
            });
        }
        public Task<IEnumerable<ActionPlanTask>> GetTasksByObligationAsync(int obligationId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                var tasks = Context.usp_ActionPlanTasksForObligation(obligationId, fromDate, toDate);
                return _mapper.Map<IEnumerable<ActionPlanTask>>(tasks);
            });
        }

        /// <summary>
        /// The user and the plan are loaded with the task so the mapper can fill them in. If no
        /// task has the id, null is mapped. Because the continuation reads tasks.Result, a failed
        /// query surfaces as an AggregateException on the returned task.
        /// </summary>
        public Task<ActionPlanTask> GetTaskByIdAsync(int actionPlanTaskId)
        {
            return Context.tblActionPlanTasks
                .Where(x => x.lActionPlanTaskID == actionPlanTaskId)
                .Include(x => x.tblUser)
                .Include(x => x.tblActionPlan)
                .FirstOrDefaultAsync()
                .ContinueWith(tasks => _mapper.Map<ActionPlanTask>(tasks.Result));
        }
    }
}
