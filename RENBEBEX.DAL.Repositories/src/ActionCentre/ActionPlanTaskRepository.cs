/*
 * Loads ActionPlanTask domain objects from the lazily created DataDBContext and maps them with
 * AutoMapper, by date range, selection, obligation, user or plan. Most methods run a synchronous
 * stored procedure or query inside AsyncHelper.Async. GetTaskByIdAsync uses an EF Core async
 * query. UpdateAsync writes one task's due date, assignee and status through a stored procedure.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.DAL.Entities.ActionCentre;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.ActionCentre
{
    public class ActionPlanTaskRepository : BaseRepository, IActionPlanTaskRepository
    {
        private readonly IMapper _mapper;

        public ActionPlanTaskRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext) => _mapper = mapper;

        public Task<IEnumerable<ActionPlanTask>> GetTasksBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate) =>
            AsyncHelper.Async(() =>
            {
                var uspResult = Context.Usp_getActionPlanTasksForSelection(selectionId, fromDate, toDate);

                return _mapper.Map<IEnumerable<ActionPlanTask>>(uspResult);
            });

        public Task<IEnumerable<ActionPlanTask>> GetTasksAsync(DateTime fromDate, DateTime toDate) =>
            AsyncHelper.Async(() =>
            {
                // Skips tasks of deleted plans. Both date bounds are inclusive, and results are
                // grouped by plan, then ordered by each task's lOrder.
                var tasks = Context.tblActionPlanTasks.Where(x => !x.tblActionPlan.bDeleted && x.dtDateDue >= fromDate && x.dtDateDue <= toDate).OrderBy(x => x.lActionPlanID).ThenBy(x => x.lOrder).ToList();

                return _mapper.Map<IEnumerable<ActionPlanTask>>(tasks);
            });

        public Task<IEnumerable<ActionPlanTask>> GetTasksByObligationAsync(int obligationId, DateTime fromDate, DateTime toDate) =>
            AsyncHelper.Async(() =>
            {
                var uspResult = Context.usp_ActionPlanTasksForObligation(obligationId, fromDate, toDate);

                return _mapper.Map<IEnumerable<ActionPlanTask>>(uspResult);
            });

        /// <summary>
        /// The user and plan are loaded eagerly for the mapping. If the query fails, reading
        /// tasks.Result in the continuation throws an AggregateException.
        /// </summary>
        public Task<ActionPlanTask> GetTaskByIdAsync(int actionPlanTaskId) =>
            Context.tblActionPlanTasks.Where(x => x.lActionPlanTaskID == actionPlanTaskId).Include(x => x.tblUser).Include(x => x.tblActionPlan).FirstOrDefaultAsync().ContinueWith(tasks => _mapper.Map<ActionPlanTask>(tasks.Result));

        public Task<IEnumerable<ActionPlanTask>> GetForUserAsync(UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() =>
            {
                // Tasks are looked up by the desktop user ID taken from the principal data.
                var userResults = Context.GetActionPlanTasksForUser(userPrincipalities.GetDesktopUserId());

                return _mapper.Map<IEnumerable<ActionPlanTask>>(userResults);
            });

        public Task<IEnumerable<ActionPlanTask>> GetForAsync(int actionPlanId) =>
            AsyncHelper.Async(() =>
            {
                var userResults = Context.GetActionPlanTasksByActionPlan(actionPlanId);

                return _mapper.Map<IEnumerable<ActionPlanTask>>(userResults);
            });

        public Task<ActionPlanTaskDueStatus> UpdateAsync(ActionPlanTask task) =>
            AsyncHelper.Async(() => (ActionPlanTaskDueStatus)Context.SaveActionPlanTask(task.Id, task.DueOn, task.AssignedUserId, (int)task.Status).Id);
    }
}
