/*
 * Read contract for action plan tasks: date-range queries across all tasks, one selection or one
 * obligation, plus a single task by its id.
 */
using RENBEBEX.BOL.Domain.Actions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ActionPlans
{
    public interface IActionPlanTaskRepository
    {
        /// <summary>
        /// Follows the same date-range shape as the action plan repository queries.
        /// </summary>
        Task<IEnumerable<ActionPlanTask>> GetTasksBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate);
        Task<IEnumerable<ActionPlanTask>> GetTasksAsync(DateTime fromDate, DateTime toDate);
        Task<IEnumerable<ActionPlanTask>> GetTasksByObligationAsync(int obligationId, DateTime fromDate, DateTime toDate);
        Task<ActionPlanTask> GetTaskByIdAsync(int actionPlanTaskId);
    }
}
