/*
 * Declares obligation condition reporting. CalculateStartAndEndDates synchronously turns widget
 * settings into a start and end DateTime pair. That pair type is one of the inputs ReportDataAsync
 * takes, along with a database id and the settings.
 */
using RENBEBEX.BOL.Domain.Dashboards.ObligationStatusWidget;
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
	public interface IObligationConditionReportManager
	{
		Task<IEnumerable<ObligationConditionBreakdown>> ReportDataAsync(int databaseId, ObligationStatusWidgetSettings settings, Tuple<DateTime, DateTime> startAndEnd);

		Tuple<DateTime, DateTime> CalculateStartAndEndDates(ObligationStatusWidgetSettings settings);
	}
}
