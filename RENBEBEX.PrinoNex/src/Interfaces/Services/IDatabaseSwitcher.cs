/*
 * Declares switching to a database id for given user principalities.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.PrinoNex.Interfaces.Services
{
	public interface IDatabaseSwitcher
	{
        void SwitchTo(int databaseId, UserPrincipalities userPrincipalities);
    }
}
