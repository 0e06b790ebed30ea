/*
 * Async contract that returns action plan tasks or action plans for a selection within a from and
 * to date range.
 */
using RENBEBEX.BOL.Domain.ActionCentre;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections;

public interface ISelectionCalendarActionPlanManager
{
    /// <summary>
    /// Both dates are required, non-nullable DateTime values.
    /// </summary>
    Task<IEnumerable<ActionPlanTask>> GetTasksBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate);

    Task<IEnumerable<ActionPlan>> GetPlansBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate);
}
