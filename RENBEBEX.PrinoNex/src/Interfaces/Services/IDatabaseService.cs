/*
 * Declares one operation, ChangeDatabase, which takes a principality factory, a user's
 * principalities and a database id, and returns nothing.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Interfaces.Services
{
	public interface IDatabaseService
	{
        void ChangeDatabase(
            IUserPrincipalityFactory userPrincipalityFactory,
            UserPrincipalities userPrincipalities,
            int databaseId);
    }
}
