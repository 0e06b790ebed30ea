/*
 * Declares two asynchronous exports that write to a caller-supplied Stream. One exports a single
 * VisitRecord; the other exports a date range filtered by a schedule-or-mode id, a data source and
 * the caller.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules
{
	public interface IVisitRecordLabExportManager
	{
		Task ExportAsync(Stream outputStream, VisitRecord visitRecord);

		Task ExportAsync(Stream outputStream, DateTime fromDate, DateTime toDate, int modeOrMonitoringScheduleId, int dataSourceId, UserPrincipalities userPrincipalities);
	}
}
