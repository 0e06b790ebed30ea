/*
 * Declares three asynchronous lookups that take no parameters and return ServerReport lists for
 * selections, visit records and email alerts.
 */
using RENBEBEX.BOL.Domain.Reporting;

namespace RENBEBEX.BOL.Interfaces.Managers.Reporting
{
	public interface IServerReportManager
	{
		Task<IEnumerable<ServerReport>> GetSelectionServerReportsAsync();

		Task<IEnumerable<ServerReport>> GetVisitRecordServerReportsAsync();

		Task<IEnumerable<ServerReport>> GetEmailAlertServerReportsAsync();
	}
}
