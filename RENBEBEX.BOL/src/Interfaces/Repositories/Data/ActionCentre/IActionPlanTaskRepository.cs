/*
 * Declares asynchronous access to action plan tasks by selection, obligation or date range, by id,
 * per plan and per user, plus an update.
 */
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre
{
    public interface IActionPlanTaskRepository
    {
        Task<IEnumerable<ActionPlanTask>> GetTasksBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate);
        Task<IEnumerable<ActionPlanTask>> GetTasksAsync(DateTime fromDate, DateTime toDate);
        Task<IEnumerable<ActionPlanTask>> GetTasksByObligationAsync(int obligationId, DateTime fromDate, DateTime toDate);
        /// <summary>
        /// The nullable result covers an id with no task.
        /// </summary>
        Task<ActionPlanTask?> GetTaskByIdAsync(int actionPlanTaskId);
        Task<IEnumerable<ActionPlanTask>> GetForAsync(int actionPlanId);
        /// <summary>
        /// The update returns an ActionPlanTaskDueStatus rather than a bare Task, so each save
        /// hands back a due status.
        /// </summary>
        Task<ActionPlanTaskDueStatus> UpdateAsync(ActionPlanTask actionPlanTask);
        Task<IEnumerable<ActionPlanTask>> GetForUserAsync(UserPrincipalities userPrincipalities);
    }
}
