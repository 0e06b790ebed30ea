/*
 * Declares one asynchronous call that returns a Visit by id, taking the user name, source,
 * database, culture code and device name as plain values.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules
{
	public interface IVisitCheckOutManager
	{
		Task<Visit> GetVisitAsync(int visitId, string username, int sourceId, int databaseId, string cultureCode, string deviceName);
	}
}
