/*
 * Pairs a role's GUID with its name.
 */
using System;

namespace RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins
{
    public class UserRole
    {
        public Guid roleId { get; set; }
        public string roleName { get; set; }
    }
}
