/*
 * Service health: within its interval, within its timeout, or killed.
 */
namespace RENBEBEX.BOL.Domain.Enums.ServiceApplications
{
	public enum ServiceStatusType
	{
		WithinInterval = 0,
		WithinTimeout = 1,
		Killed = 2
	}
}
