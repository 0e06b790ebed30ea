/*
 * Adds a gateway user to a role, or removes them from one, by name through the ASP.NET role
 * provider. Each call first checks current membership, so it does nothing when the user is already
 * in the wanted state.
 */
using System.Web.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;

namespace RENBEBEX.PrinoNex.Managers.Users
{
    public class MembershipRoleManager : IMembershipRoleManager
    {
        public void AddToRole(GatewayUser user, string role)
        {
            if (!Roles.IsUserInRole(user.Name, role))
            {
                Roles.AddUserToRole(user.Name, role);
            }
        }

        public void RemoveFromRole(GatewayUser user, string role)
        {
            if (Roles.IsUserInRole(user.Name, role))
            {
                Roles.RemoveUserFromRole(user.Name, role);
            }
        }
    }
}
