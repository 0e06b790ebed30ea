/*
 * Reads ASP.NET membership users, their roles and user groups from the Gateway context that
 * BaseGatewayRepository supplies, either a default one or one passed in. Lookups by id or name
 * return a projected ClientData.User, a user id, or null when nothing matches. GetAll and
 * GetActive return unexecuted queries, so callers can filter further before anything runs. Every
 * user query here counts only users that have a membership row.
 */
using RENBEBEX.DAL.Gateway;
using System;
using System.Data.Entity;
using System.Linq;

using ClientData = RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class GatewayUserRepository : BaseGatewayRepository, Interfaces.ILegacyGatewayUserRepository
    {
        public GatewayUserRepository() : base()
        {

        }

        public GatewayUserRepository(GatewayContext pGateway) : base(pGateway)
        {

        }
        /// <summary>
        /// This implementation is less than ideal but its left over until a time of refactoring the User repositories - as it was causing issues.
        /// </summary>
        public tblUserGroup GetUserGroup(Guid userGroupId)
        {
            // SingleOrDefault returns null when no group has this GUID and throws if more than one
            // does.
            return Gateway.tblUserGroups.Where(ug => ug.GUID == userGroupId).SingleOrDefault();
        }

        public ClientData.User GetUser(Guid webUserId)
        {
            var gateway = Gateway;

            // The role join is not tied to this user, so the query can yield several rows for the
            // same user, and it yields none if no user-role rows exist at all. The Roles list
            // comes from the nested subquery instead.
            var user = from u in gateway.aspnet_Users
                       join m in gateway.aspnet_Membership
                       on u.UserId equals m.UserId
                       from p in gateway.aspnet_Applications
                       from ur in gateway.aspnet_UsersInRoles
                       join rol in gateway.aspnet_Roles
                       on ur.RoleId equals rol.RoleId
                       where u.ApplicationId == p.ApplicationId
                             && u.UserId == webUserId
                             && u.aspnet_Membership != null
                       select new ClientData.User()
                       {
                           UserId = u.UserId,
                           name = u.UserName,
                           LastActivityDate = u.LastActivityDate,
                           IsActive = (u.aspnet_Membership.IsLockedOut == false && u.aspnet_Membership.IsApproved == true),
                           Email = u.aspnet_Membership.Email,
                           Roles = (from rolu in gateway.aspnet_Roles
                                    join usrol in gateway.vw_aspnet_UsersInRoles
                                     on rolu.RoleId equals usrol.RoleId
                                    where usrol.UserId == u.UserId
                                     select rolu.RoleName
                                    ).ToList()
                       };

            // Takes the first of the possibly repeated rows, or null when none match.
            var oUser = user.FirstOrDefault();

            return oUser;
        }

        public Guid? FindUser(string sName)
        {
            Guid? user = null;
            // Null, empty or whitespace-only names return null without touching the database.
            if (string.IsNullOrWhiteSpace(sName))
            {
                return user;
            }

            var appID = GetApplicationID();
            // sName is compared with LoweredUserName as given and is not lowered here. The match
            // is also limited to the application id from GetApplicationID.
            var thisUser = Gateway.aspnet_Users.FirstOrDefault(u => u.LoweredUserName == sName && u.aspnet_Applications.ApplicationId == appID && u.aspnet_Membership != null);

            if (thisUser != null)
            {
                user = thisUser.UserId;
            }

            return user;
        }

        public IQueryable<aspnet_Users> GetAll()
        {
            // Only users with a membership row are included.
            return Gateway.aspnet_Users.Where(u => u.aspnet_Membership != null);
        }

        public IQueryable<aspnet_Users> GetActive()
        {
            // Unlike GetUser's IsActive, this checks approval but not lockout. It also leaves out
            // names starting with an underscore.
            return Gateway.aspnet_Users.Where(u => u.aspnet_Membership != null && u.aspnet_Membership.IsApproved == true && !u.UserName.StartsWith("_"));
        }

        public ClientData.User GetUserBasic(string userName)
        {
            var iAppID = GetApplicationID();
            // The inner join drops users without a membership row. The name filter runs on the
            // projected User.
            var userBasic = Gateway.aspnet_Users.Join(Gateway.aspnet_Membership, u => u.UserId, m => m.UserId,
                (u, m) => new ClientData.User()
                {
                    UserId = u.UserId,
                    name = u.UserName,
                    LastActivityDate = u.LastActivityDate,
                    IsActive = true, // For now the basic one should always be a active user
                    Email = m.Email
                }
            )
            .Where(u => u.name == userName)
            .FirstOrDefault();

            return userBasic;
        }
    }
}
