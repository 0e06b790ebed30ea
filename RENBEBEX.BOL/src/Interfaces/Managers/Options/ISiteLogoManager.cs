/*
 * Declares logo storage: get all logos, get one selected by a large flag, save a Logo, or delete
 * one by id.
 */
using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Managers.Options
{
	public interface ISiteLogoManager
	{
		Task<Logos> GetAllAsync();

		Task<Logo> GetAsync(bool large);

		Task SaveAsync(Logo logo);

		Task DeleteAsync(int id);
	}
}
