using RENBEBEX.BOL;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using System;
using System.Linq;

namespace RENBEBEX.DAL.Repositories
{
    public class DesktopPassthroughRepository : IDesktopPassthroughRepository
    {
        private readonly DalManager _dalManager;


        public DesktopPassthroughRepository(DalManager dalManager)
        {
            _dalManager = dalManager;
        }

        /// <summary>
        /// Sets up MPDesktop session in the linking tables.
        /// This somewhat replicates functionality of PrinoNexLink web service (a web service used to launch desktop without username / password)
        /// </summary>
        /// <param name="databaseId">the database id</param>
        /// <param name="username">web username</param>
        /// <param name="computerName">computer name of web account</param>
        /// <returns>desktop session unique identifier</returns>
        public Guid SetupSession(int databaseId, string username, string computerName)
        {
            // Each call opens its own connection for the given database id and disposes it on
            // return.
            using (var db = _dalManager.MP5DAL(databaseId))
            {
                var user = db.tblUsers
                    .Where(u => u.sName == username)
                    .FirstOrDefault();
                // If the user is not found, we set lUserId = 0, this signifies the desktop to switch to full rights mode.
                // absense of RENBEBEX user in a system doesn't mean RENBEBEX user is not logged in - rather all rights should be granted to all users in this case
                int lUserId = 0;
                if (user != null)
                {
                    lUserId = user.lUserID;
                }

                //by default all standard permissions are granted to MPDesktop. It also guarantees that users with all/partial renbebex permissions would be able to access desktop.
                byte permissionMod = 5;


                Guid? result = db.sproc_PrinoNexLink_CreateUserSession(lUserId, permissionMod, computerName)
                    .FirstOrDefault();

                // Throws if the procedure returns no row or a null identifier.
                return result.Value;
            }
        }

        /// <summary>
        /// Invalidates old sessions for MPDesktop session in the linking tables.
        /// This somewhat replicates functionality of PrinoNexLink web service (a scheduled service that is responsible for invalidating old sessions that are still present)
        /// </summary>
        public void CleanupSessions(int databaseId)
        {
            using (var db = _dalManager.MP5DAL(databaseId))
            {
                // Runs against one database only; each database id needs its own call.
                db.sproc_PrinoNexLink_CleanSessions();
            }
        }
    }
}
