/*
 * Serves action plans and tasks for a selection within a date range, reading both through
 * repositories. Task names are translated before they are returned. Plans are returned exactly as
 * the repository gives them.
 */
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Selections
{
    public class SelectionCalendarActionPlanManager : ISelectionCalendarActionPlanManager
    {
        private readonly IActionPlanRepository _actionPlanRepository;
        private readonly IActionPlanTaskRepository _actionPlanTaskRepository;
        private readonly ITranslationService _translationService;

        public SelectionCalendarActionPlanManager(IActionPlanRepository actionPlanRepository, ITranslationService translationService, IActionPlanTaskRepository actionPlanTaskRepository)
        {
            _actionPlanTaskRepository = actionPlanTaskRepository;
            _translationService = translationService;
            _actionPlanRepository = actionPlanRepository;
        }

        public async Task<IEnumerable<ActionPlanTask>> GetTasksBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            // Each task's Name is passed to the translation service as a key and replaced with the
            // result.
            var list = await _actionPlanTaskRepository.GetTasksBySelectionAsync(selectionId, fromDate, toDate)
                .ConfigureAwait(false);
            
            // ToList builds a separate list only for iteration. The names are changed on the task
            // objects themselves, and the original sequence is returned, not that list.
            list.ToList().ForEach((plan) => {
                plan.Name = _translationService.GetTranslation(plan.Name);
            });
            return list;
        }

        public async Task<IEnumerable<ActionPlan>> GetPlansBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            // Plans get no name translation, unlike tasks.
            return await _actionPlanRepository.GetPlansBySelectionAsync(selectionId, fromDate, toDate)
                .ConfigureAwait(false);
        }
    }
}
