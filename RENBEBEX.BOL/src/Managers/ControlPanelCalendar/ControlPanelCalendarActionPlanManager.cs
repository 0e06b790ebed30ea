/*
 * Supplies calendar data for a date range. Action plan tasks come from the task repository with
 * their names translated; action plans come from the plan repository as stored.
 */
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Interfaces.Managers.ControlPanelCalendar;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Linq;

namespace RENBEBEX.BOL.Managers.ControlPanelCalendar;

public class ControlPanelCalendarActionPlanManager: IControlPanelCalendarActionPlanManager
{
    private readonly IActionPlanRepository _actionPlanRepository;
    private readonly IActionPlanTaskRepository _actionPlanTaskRepository;
    private readonly ITranslationService _translationService;

    public ControlPanelCalendarActionPlanManager(
        IActionPlanRepository actionPlanRepository,
        ITranslationService translationService,
        IActionPlanTaskRepository actionPlanTaskRepository)
    {
        _actionPlanTaskRepository = actionPlanTaskRepository;
        _translationService = translationService;
        _actionPlanRepository = actionPlanRepository;
    }

    public async Task<IEnumerable<ActionPlanTask>> GetTasksAsync(DateTime fromDate, DateTime toDate)
    {
        var plans = await _actionPlanTaskRepository.GetTasksAsync(fromDate, toDate).ConfigureAwait(false);

        // Each task's stored name is used as the translation key and overwritten with the result,
        // so callers get display text rather than the key. Plans returned by GetPlansAsync get no
        // such step.
        plans.ToList().ForEach(plan => plan.Name = _translationService.GetTranslation(plan.Name));

        return plans;
    }

    public async Task<IEnumerable<ActionPlan>> GetPlansAsync(DateTime fromDate, DateTime toDate)
    {
        var plans = await _actionPlanRepository.GetPlansAsync(fromDate, toDate).ConfigureAwait(false);

        return plans;
    }
}
