/*
 * Passes action plan task updates straight to the repository and hands back the due status it
 * reports; the manager adds no logic and holds only the injected repository.
 */
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.BOL.Interfaces.Managers.ActionCentre;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;

namespace RENBEBEX.BOL.Managers.ActionCentre
{
    public class ActionPlanTaskManager : IActionPlanTaskManager
    {
        #region Members

        private readonly IActionPlanTaskRepository _actionPlanTaskRepository;

        #endregion

        #region Construction

        public ActionPlanTaskManager(IActionPlanTaskRepository actionPlanTaskRepository)
        {
            _actionPlanTaskRepository = actionPlanTaskRepository;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The repository's task is returned as is, so whatever due status it works out reaches the
        /// caller unchanged.
        /// </summary>
        public Task<ActionPlanTaskDueStatus> UpdateAsync(ActionPlanTask actionPlanTask)
        {
            return _actionPlanTaskRepository.UpdateAsync(actionPlanTask);
        }

        #endregion
    }
}
