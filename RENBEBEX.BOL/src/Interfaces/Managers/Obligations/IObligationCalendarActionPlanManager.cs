/*
 * Declares two asynchronous lookups for one obligation over a from and to date: one returns
 * ActionPlanTask items, the other ActionPlan items.
 */
using RENBEBEX.BOL.Domain.ActionCentre;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
	public interface IObligationCalendarActionPlanManager
	{
		Task<IEnumerable<ActionPlanTask>> GetTasksAsync(int obligationId, DateTime fromDate, DateTime toDate);

		Task<IEnumerable<ActionPlan>> GetPlansAsync(int obligationId, DateTime fromDate, DateTime toDate);
	}
}
