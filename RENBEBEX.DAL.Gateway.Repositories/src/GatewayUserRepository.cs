/*
 * Reads user data from the Gateway context. It resolves user ids from user, role and group strings
 * through a stored procedure, lists approved users, records whether a user came from Active
 * Directory, and finds a user's current database. Calls are wrapped in AsyncHelper.Async.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class GatewayUserRepository : BaseRepository, IGatewayUserRepository
    {
        public GatewayUserRepository(Lazy<GatewayContext> context) : base(context)
        {
        }

        /// <summary>
        /// Passes the three strings as they are to the stored procedure and returns its nullable
        /// ids.
        /// </summary>
        public Task<IEnumerable<Guid?>> GetUsersAsync(string users, string roles, string groups)
        {
            return AsyncHelper.Async(() => Context.sproc_GetUserIDsFromURGStrings(users,
                roles,
                groups));
        }

        public Task<IQueryable<GatewayUser>> GetAllAsync()
        {
            // Only the query is built here. It runs when the caller enumerates it, which needs the
            // context to still be open.
            return AsyncHelper.Async(() => GetApprovedUsers());
        }

        public Task AddUserTypeAsync(Guid userId, bool isFromActiveDirectory)
        {
            return AsyncHelper.Async(() =>
            {
                var type = new aspnet_UsersType() { UserId = userId, FromActiveDirectory = isFromActiveDirectory };
                Context.aspnet_UsersType.Add(type);
                Context.SaveChanges();
            });
        }

        /// <summary>
        /// Returns null when the username is unknown, the user has no personal settings, or the
        /// stored current database is missing or marked deleted.
        /// </summary>
        public Task<int?> GetCurrentDatabaseForUsernameAsync(string username)
        {
            return AsyncHelper.Async(() =>
            {
                int? currentDatabase = null;
                var user = Context.aspnet_Users.FirstOrDefault(x => x.UserName == username);
                if (user != null)
                {
                    var details = Context.tblUserPersonalSettings.FirstOrDefault(x => x.UserID == user.UserId);
                    if (details != null)
                    {
                        if (Context.tblDatabases.Any(x => x.ID == details.lCurrentDatabaseID && x.bDeleted == false))
                        {
                            currentDatabase = details.lCurrentDatabaseID;
                        }
                    }
                }
                return currentDatabase;
            });
        }

        private IQueryable<GatewayUser> GetApprovedUsers()
        {
            // Users without a membership row, or with one that is not approved, are left out.
            var approvedUsers = Context.aspnet_Users.Where(u => u.aspnet_Membership != null && u.aspnet_Membership.IsApproved);
            return approvedUsers.Select(u => new GatewayUser
            {
                Id = u.UserId,
                Name = u.UserName
            });
        }
    }
}
