/*
 * Looks up a web-login user by calling a stored procedure through a data-access context opened for
 * the database ID held in the injected settings. It returns the first row the procedure yields, or
 * null.
 */
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Classes
{
    public class PermissionsManager : IPermissionManager
    {
        private readonly ISettings _settings;

        public PermissionsManager(ISettings settings)
        {
            _settings = settings;
        }

        public tblUser GetUserForWebLogin(string strUser)
        {
            using (var e = BOL.DalManager.MP5DAL(_settings.CurrentDatabaseID))
            {
                // When no context is obtained, control falls through to the final return, so
                // callers get null here as well as for an unknown login.
                if (e != null)
                {
                    var dbuserlist = e.sproc_Permissions_GetUserForWebLogin(strUser).Select(user => user);
                    // FirstOrDefault yields null when the procedure returns no rows, so an unknown
                    // login returns null.
                    var dbuser = dbuserlist.FirstOrDefault();
                    return dbuser;

                }
            }

            return null;
        }

    }
}
