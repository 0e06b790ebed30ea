/*
 * Asynchronously reads and updates the date a user last viewed news, keyed by the user's Guid.
 */
using System;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
	public interface INewsRepository
	{
		Task UpdateLastViewedDateAsync(Guid userId, DateTime dtNewDate);

		Task<DateTime> LastViewedDateAsync(Guid userId);
	}
}
