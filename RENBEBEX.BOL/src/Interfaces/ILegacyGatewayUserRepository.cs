/*
 * Declares queries over gateway users: every user, active users as a queryable, and active admin
 * users mapped to User objects.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Interfaces
{
    public interface ILegacyGatewayUserRepository
    {
        IQueryable<aspnet_Users> GetAll();
        IQueryable<aspnet_Users> GetActive();
        IEnumerable<User> GetActiveAdminUsers();
    }
}
