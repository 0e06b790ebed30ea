/*
 * Answers role questions about a user in two separate ways. CheckAsync and the blocking Has*
 * wrappers compare a role looked up by name in the role manager against the role that a
 * UserPrincipalities object holds for one database. IsReadOnly reads that object directly.
 * GetRoleAtAsync and GetGlobalRoleAsync work from a flat UserRole list instead, built from the
 * user's direct role assignments plus every role of every user group the user belongs to. That
 * list is stored in the short-term cache service and reused while the cache entry is non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RoleType = RENBEBEX.BOL.Domain.Enums.Security.Role;

namespace RENBEBEX.PrinoNex.Services
{
    public class HttpRoleChecker : IRoleChecker
    {
        private readonly IShortTermCacheService _shortTermCacheService;
        private readonly IRoleManager _roleManager;
        private readonly IUserGroupRepository _userGroupRepository;
        private readonly IUserGroupDatabaseRepository _userGroupDatabaseRepository;
        private readonly IUserGroupRoleRepository _userGroupRoleRepository;

        public HttpRoleChecker(
            IShortTermCacheService shortTermCacheService, 
            IRoleManager roleManager,
            IUserGroupRepository userGroupRepository,
            IUserGroupDatabaseRepository userGroupDatabaseRepository,
            IUserGroupRoleRepository userGroupRoleRepository)
        {
            _shortTermCacheService = shortTermCacheService;
            _roleManager = roleManager;
            _userGroupRepository = userGroupRepository;
            _userGroupDatabaseRepository = userGroupDatabaseRepository;
            _userGroupRoleRepository = userGroupRoleRepository;
        }

        /// <summary>
        /// Passes no database id, so CheckAsync looks up the principal's role under key -1; the
        /// calling thread blocks until the async check finishes.
        /// </summary>
        public bool HasAdmin(UserPrincipalities userPrincipalities)
        {
           return CheckAsync(userPrincipalities, RoleType.ADMIN.ToString())
                .GetAwaiter()
                .GetResult();
        }

        public bool HasManager(UserPrincipalities userPrincipalities, int? dbId)
        {
            return CheckAsync(userPrincipalities, RoleType.MANAGER.ToString(), dbId)
                .GetAwaiter()
                .GetResult();
        }

        public bool HasSupervisor(UserPrincipalities userPrincipalities, int? dbId)
        {
            return CheckAsync(userPrincipalities, RoleType.SUPERVISOR.ToString(), dbId).GetAwaiter().GetResult();
        }

        public bool HasStandardUser(UserPrincipalities userPrincipalities, int? dbId)
        {
            return CheckAsync(userPrincipalities, RoleType.STANDARDUSER.ToString(), dbId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Uses key 0 for a null id, where CheckAsync uses -1. Only an exact, case-sensitive name
        /// match counts, and permission levels are not compared.
        /// </summary>
        public bool IsReadOnly(UserPrincipalities userPrincipalities, int? dbId)
        {
            var role = userPrincipalities.GetRole(dbId ?? 0);
            return role?.RoleName == RoleType.READONLYUSER.ToString();
        }

        public Task<bool> CheckAsync(UserPrincipalities userPrincipalities, string roleName)
        {
            return CheckAsync(userPrincipalities, roleName, null);
        }

        /// <summary>
        /// Returns false when the role name is unknown or the user holds no role at that database.
        /// A required role with PermissionLevel 0 must match by name, ignoring case. Any other
        /// required level is treated as a minimum: a required level of 20 is satisfied by a user
        /// level of 30 but not by 10.
        /// </summary>
        public async Task<bool> CheckAsync(UserPrincipalities userPrincipalities, string roleName, int? databaseId)
        {
            var userHasRole = false;
            var role = await _roleManager.GetAsync(roleName).ConfigureAwait(false);
            if (role != null)
            {
                var roleToCheck = new UserRole { PermissionLevel = role.PermissionLevel, RoleName = role.Name };
                var userRole = userPrincipalities.GetRole(databaseId ?? -1);
                
                if (userRole != null)
                {
                    if (roleToCheck.PermissionLevel == 0)
                    {
                        userHasRole = userRole.RoleName.Equals(roleToCheck.RoleName, StringComparison.InvariantCultureIgnoreCase);
                    }
                    else
                    {
                        userHasRole = userRole.PermissionLevel >= roleToCheck.PermissionLevel;
                    }
                }
            }

            return userHasRole;
        }

        /// <summary>
        /// Takes the highest-permission role bound to this database. When none exists it falls back
        /// to the first global (null DatabaseId) entry, and it returns null if neither is found.
        /// </summary>
        public async Task<UserRole> GetRoleAtAsync(int databaseId, GatewayUser user)
        {
            var roles = await GetRolesAsync(user).ConfigureAwait(false);
            var databaseRoles = roles.Where(x => x.DatabaseId == databaseId);
            var result = databaseRoles.OrderByDescending(x => x.PermissionLevel).FirstOrDefault() ?? roles.FirstOrDefault(x => x.DatabaseId == null);
            return result;
        }

        /// <summary>
        /// Because BuildRolesAsync adds direct assignments first, this normally returns the first
        /// role the role manager listed for the user.
        /// </summary>
        public async Task<UserRole> GetGlobalRoleAsync(GatewayUser user)
        {
            var roles = await GetRolesAsync(user).ConfigureAwait(false);
            return roles.FirstOrDefault(x => x.DatabaseId == null);
        }

        /// <summary>
        /// The cache entry carries no user key, so the user argument only matters when the entry is
        /// null. An empty list is cached too, because only null triggers a rebuild.
        /// </summary>
        private async Task<IEnumerable<UserRole>> GetRolesAsync(GatewayUser user)
        {
            var roles = _shortTermCacheService.UserRoles;
            if(roles == null)
            {
                roles = await BuildRolesAsync(user).ConfigureAwait(false);
                _shortTermCacheService.UserRoles = roles;
            }

            return roles;
        }

        /// <summary>
        /// Direct assignments are added before group roles, so FirstOrDefault lookups for global
        /// roles see them first.
        /// </summary>
        private async Task<IEnumerable<UserRole>> BuildRolesAsync(GatewayUser user)
        {
            var roles = new List<UserRole>();
            var userId = user.Id;
            await AddGlobalRolesAsync(userId, roles).ConfigureAwait(false);
            await AddUserGroupRolesAsync(userId, roles).ConfigureAwait(false);
            return roles;
        }

        private async Task AddGlobalRolesAsync(Guid userId, IList<UserRole> roles)
        {
            var assignedRoles = await _roleManager.GetForUserAsync(userId).ConfigureAwait(false);
            foreach (var assignedRole in assignedRoles)
            {
                AddToRoles(roles, null, assignedRole);
            }
        }

        /// <summary>
        /// Each group contributes the cross product of its databases and its roles. For example, 2
        /// databases and 3 roles add 6 entries. Duplicates across groups are kept.
        /// </summary>
        private async Task AddUserGroupRolesAsync(Guid userId, IList<UserRole> userRoles)
        {
            var groups = await _userGroupRepository.GetUserGroupsForAsync(userId).ConfigureAwait(false);
            foreach (var group in groups)
            {
                var databases = await _userGroupDatabaseRepository.GetForAsync(@group.Key).ConfigureAwait(false);
                var roles = await _userGroupRoleRepository.GetForAsync(@group.Key).ConfigureAwait(false);
                foreach (var database in databases)
                {
                    foreach (var role in roles)
                    {
                        AddToRoles(userRoles, database.Key, role);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the role's name, level and id into a new entry; a null databaseId marks the entry
        /// as global.
        /// </summary>
        private static void AddToRoles(IList<UserRole> roles, int? databaseId, Role role)
        {
            roles.Add(new UserRole
            {
                RoleName = role.Name,
                DatabaseId = databaseId,
                PermissionLevel = role.PermissionLevel,
                Id = role.Id
            });
        }
    }
}
