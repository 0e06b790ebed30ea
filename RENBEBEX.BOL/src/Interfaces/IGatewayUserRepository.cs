/*
 * Declares gateway queries for a user's groups, roles, ID and current database, and permission
 * checks that look at both groups and roles. Implementations must be disposed.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Interfaces {
    public interface IGatewayUserRepository : IDisposable, IGatewayRepository {
        /// <summary>
        /// These three filter a user's roles or groups down to those tied to the given Permissions
        /// level.
        /// </summary>
        IEnumerable<aspnet_Roles> GetUserGroupsRolesWithPermission(string sUserName, Permissions permission);

        IEnumerable<tblUserGroup> GetUserGroupsWithPermission(string sUserName, Permissions permission);

        IEnumerable<aspnet_Roles> GetUserRolesWithPermission(string sUserName, Permissions permission);

        IEnumerable<tblUserGroup> GetUserGroups(string sUserName);

        IEnumerable<tblUserGroup> GetUserGroups(Guid gatewayuserid);

        IEnumerable<aspnet_Roles> GetUserRoles(Guid gatewayuserid);

        Guid GetUserID(string sName);

        int? GetCurrentDatabaseForUsername(string username);

        /// <summary>
        /// Only the admin check ignores the database; the other three checks take a database ID.
        /// </summary>
        bool IsUserAdminViaUserGroupsOrRoles(string userName);
        bool IsUserManagerViaUserGroupsOrRoles(string userName, int dbId);
        bool IsUserStandardUserViaUserGroupsOrRoles(string userName, int dbId);
        bool IsUserReadOnlyViaUserGroupsOrRoles(string userName, int dbId);
    }
}
