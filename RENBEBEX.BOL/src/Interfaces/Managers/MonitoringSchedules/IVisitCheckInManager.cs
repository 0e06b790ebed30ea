/*
 * Declares one asynchronous check-in step. It takes the caller's UserPrincipalities, a Visit and
 * an uploaded raw data id, and returns a CheckInReceipt.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules
{
	public interface IVisitCheckInManager
	{
		Task<CheckInReceipt> CheckInVisitAsync(UserPrincipalities userPrincipalities, Visit visit, int uploadRawDataId);
	}
}
