/*
 * Reads action plan tasks and action plans between two dates for the control panel calendar.
 */
using RENBEBEX.BOL.Domain.ActionCentre;

namespace RENBEBEX.BOL.Interfaces.Managers.ControlPanelCalendar;

public interface IControlPanelCalendarActionPlanManager
{
    Task<IEnumerable<ActionPlanTask>> GetTasksAsync(DateTime fromDate, DateTime toDate);
    Task<IEnumerable<ActionPlan>> GetPlansAsync(DateTime fromDate, DateTime toDate);
}
