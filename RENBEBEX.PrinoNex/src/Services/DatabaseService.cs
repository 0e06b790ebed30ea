/*
 * Exposes the database switch as an instance method behind IDatabaseService. It passes the
 * principality factory, the principalities and the target database ID unchanged to
 * WebHelpers.ChangeDatabase and returns nothing.
 */
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.DAL;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Interfaces.Services;

namespace RENBEBEX.PrinoNex.Services
{
    public class DatabaseService : IDatabaseService
    {
        public void ChangeDatabase(IUserPrincipalityFactory userPrincipalityFactory, UserPrincipalities userPrincipalities, int databaseId)
        {
            WebHelpers.ChangeDatabase(userPrincipalityFactory, userPrincipalities, databaseId);
        }
    }
}
