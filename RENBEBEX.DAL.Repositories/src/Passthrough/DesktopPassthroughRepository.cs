/*
 * Creates and purges desktop user sessions with stored procedures, on whichever database id the
 * caller names. Each call opens its own context through the DAL manager and disposes it before
 * returning, so calls share nothing except the manager.
 */
using System;
using System.Linq;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Passthrough;
using RENBEBEX.BOL.Managers.Databases;
using RENBEBEX.DAL.Entities.Users;

namespace RENBEBEX.DAL.Repositories.Passthrough
{
    public class DesktopPassthroughRepository : IDesktopPassthroughRepository
    {
        #region FIELDS
        private readonly DalManager _dalManager;
        #endregion

        #region CONSTRUCTORS / DESTRUCTORS
        public DesktopPassthroughRepository(DalManager dalManager)
        {
            // Setup Fields
            _dalManager = dalManager;
        }
        #endregion

        #region IDesktopPassthroughRepository Implementation

        #region READ

        public Guid SetupSession(int databaseId, string username, string computerName)
        {
            using (var context = _dalManager.MP5DAL(databaseId))
            {
                // The name is matched by equality inside the query. When no user has that name,
                // the id stays 0 and is still sent, so a session is requested for user 0.
                var user = context.tblUsers.Where(u => u.sName == username).FirstOrDefault();
                int userId = 0;
                if (user != null)
                {
                    userId = user.lUserID;
                }

                // The role is sent as the byte constant 5. CreateDesktopUserSession in
                // DesktopRepository instead takes the role from an MP5Role value.
                byte role = 5;
                // The procedure yields a sequence of nullable Guids, and only the first one is
                // read.
                var sessionId = context.sproc_PrinoNexLink_CreateUserSession(userId, role, computerName).FirstOrDefault();
                return sessionId.Value;
            }
        }

        public void CleanupSessions(int databaseId)
        {
            using (var context = _dalManager.MP5DAL(databaseId))
            {
                context.sproc_PrinoNexLink_CleanSessions();
            }
        }
        #endregion

        #region CREATE
        #endregion

        #region UPDATE
        #endregion

        #region DELETE
        #endregion
        #endregion

        #region METHODS
        #endregion
    }
}
