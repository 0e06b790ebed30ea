/*
 * Supplies an obligation's action plans and action plan tasks for a date range, each read from its
 * own repository. Task names are replaced by their translations before return, so a stored name
 * acts as a translation key. Plans come back exactly as the repository gives them.
 */
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Obligations
{
    public class ObligationCalendarActionPlanManager : IObligationCalendarActionPlanManager
    {
        private readonly IActionPlanRepository _actionPlanRepository;
        private readonly IActionPlanTaskRepository _actionPlanTaskRepository;
        private readonly ITranslationService _translationService;

        public ObligationCalendarActionPlanManager(IActionPlanRepository actionPlanRepository,
                                                   ITranslationService translationService,
                                                   IActionPlanTaskRepository actionPlanTaskRepository) 
        {
            _actionPlanTaskRepository = actionPlanTaskRepository;
            _translationService = translationService;
            _actionPlanRepository = actionPlanRepository;
        }

        /// <summary>
        /// fromDate and toDate are passed on unchanged; how the range is applied is up to the
        /// repository.
        /// </summary>
        public async Task<IEnumerable<ActionPlanTask>> GetTasksAsync(int obligationId, DateTime fromDate, DateTime toDate)
        {
            var plans =
                await _actionPlanTaskRepository.GetTasksByObligationAsync(obligationId, fromDate, toDate)
                                               .ConfigureAwait(false);

            // ToList enumerates the result once so that each task's Name is overwritten with its
            // translation. The original sequence, not the list, is what gets returned.
            plans.ToList().ForEach(plan => plan.Name = _translationService.GetTranslation(plan.Name));

            return plans;
        }

        /// <summary>
        /// Unlike tasks, plan names are not translated.
        /// </summary>
        public async Task<IEnumerable<ActionPlan>> GetPlansAsync(int obligationId, DateTime fromDate, DateTime toDate) =>
            await _actionPlanRepository.GetPlansByObligationAsync(obligationId, fromDate, toDate)
                                       .ConfigureAwait(false);
    }
}
