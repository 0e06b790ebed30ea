/*
 * Answers role questions for a signed-in principal and builds a user's full list of roles. The
 * boolean checks all go through CheckAsync, which looks up the requested role by name through the
 * role manager. It then compares that role with the role the principal holds for a given database.
 * The role list combines the user's direct roles with, for each user group, every pairing of the
 * group's databases and roles. That list is kept in the short-term cache by user id, so later
 * lookups for the same user reuse it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Security;
using SecurityRole = RENBEBEX.BOL.Domain.Enums.Security.Role;

namespace RENBEBEX.PrinoNex.Services.Roles
{
    public class HttpRoleChecker : IRoleChecker
    {
        private readonly IShortTermCacheService _shortTermCacheService;
        private readonly IRoleManager _roleManager;
        private readonly IUserGroupRepository _userGroupRepository;
        private readonly IUserGroupDatabaseRepository _userGroupDatabaseRepository;
        private readonly IUserGroupRoleRepository _userGroupRoleRepository;

        public HttpRoleChecker(IShortTermCacheService shortTermCacheService,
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
        /// Blocks on CheckAsync without a database, so the principal's role is looked up under -1.
        /// </summary>
        public bool HasAdmin(UserPrincipalities userPrincipalities)
        {
            return CheckAsync(userPrincipalities, SecurityRole.Admin.ToString()).GetAwaiter().GetResult();
        }

        public bool HasManager(UserPrincipalities userPrincipalities, int? dbId)
        {
            return CheckAsync(userPrincipalities, SecurityRole.Manager.ToString(), dbId).GetAwaiter().GetResult();
        }

        public bool HasSupervisor(UserPrincipalities userPrincipalities, int? dbId)
        {
            return CheckAsync(userPrincipalities, SecurityRole.Supervisor.ToString(), dbId).GetAwaiter().GetResult();
        }

        public bool HasStandardUser(UserPrincipalities userPrincipalities, int? dbId)
        {
            return CheckAsync(userPrincipalities, SecurityRole.StandardUser.ToString(), dbId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Unlike the other checks, this skips the role manager and compares role names exactly and
        /// case-sensitively; a null database id is looked up as 0, not as -1 the way CheckAsync
        /// does.
        /// </summary>
        public bool IsReadOnly(UserPrincipalities userPrincipalities, int? dbId)
        {
            return userPrincipalities.GetRole(dbId ?? default)?.RoleName == SecurityRole.ReadOnlyUser.ToString();
        }

        /// <summary>
        /// The default of int? is null, which the overload below turns into a lookup under -1.
        /// </summary>
        public Task<bool> CheckAsync(UserPrincipalities userPrincipalities, string roleName)
        {
            return CheckAsync(userPrincipalities, roleName, default);
        }

        /// <summary>
        /// Yields false when the role name is unknown to the role manager or when the principal has
        /// no role for that database.
        /// </summary>
        public async Task<bool> CheckAsync(UserPrincipalities userPrincipalities, string roleName, int? databaseId)
        {
            bool userHasRole = false;

            Role role = await _roleManager.GetAsync(roleName).ConfigureAwait(false);
            if (role != null)
            {
                UserRole roleFromCheck = new UserRole
                {
                    PermissionLevel = role.PermissionLevel,
                    RoleName = role.Name
                };

                UserRole found = userPrincipalities.GetRole(databaseId ?? -1);
                if (found != null)
                {
                    // Level 0 means the role is matched by name alone, ignoring case. Any other
                    // level is compared as a rank: a user holding level 3 passes a check for a
                    // role at level 2 but fails one at level 4.
                    if (roleFromCheck.PermissionLevel == 0)
                    {
                        userHasRole = found.RoleName.Equals(roleFromCheck.RoleName, System.StringComparison.InvariantCultureIgnoreCase);
                    }
                    else
                    {
                        userHasRole = found.PermissionLevel >= roleFromCheck.PermissionLevel;
                    }
                }
            }

            return userHasRole;
        }

        /// <summary>
        /// Prefers the highest-level role tied to that database and otherwise falls back to the
        /// first role with no database. For example, roles at database 5 with levels 1 and 3 give
        /// the level 3 one. Asking for database 6 returns the global role, or null if there is
        /// none.
        /// </summary>
        public async Task<UserRole> GetRoleAtAsync(int databaseId, global::RENBEBEX.BOL.Domain.Users.GatewayUser user)
        {
            IEnumerable<UserRole> roles = await GetRolesAsync(user).ConfigureAwait(false);
            return roles.Where(x => x.DatabaseId == databaseId).OrderByDescending(x => x.PermissionLevel).FirstOrDefault() ?? roles.FirstOrDefault(x => !x.DatabaseId.HasValue);
        }

        public async Task<UserRole> GetGlobalRoleAsync(GatewayUser user)
        {
            IEnumerable<UserRole> roles = await GetRolesAsync(user).ConfigureAwait(false);
            return roles.FirstOrDefault(x => !x.DatabaseId.HasValue);
        }

        /// <summary>
        /// The first call for a user builds and stores the list. Later calls return the stored list
        /// for as long as the cache keeps it, so role changes made in the meantime are not seen.
        /// </summary>
        private async Task<IEnumerable<UserRole>> GetRolesAsync(GatewayUser user)
        {
            if (!_shortTermCacheService.UserRoles.ContainsKey(user.Id))
            {
                IEnumerable<UserRole> roles = await BuildRolesAsync(user).ConfigureAwait(false);
                _shortTermCacheService.UserRoles.Add(user.Id, roles);
            }

            return _shortTermCacheService.UserRoles[user.Id];
        }

        /// <summary>
        /// Direct roles are added first with no database id, then group roles, each tied to one
        /// database.
        /// </summary>
        private async Task<IEnumerable<UserRole>> BuildRolesAsync(GatewayUser user)
        {
            List<UserRole> roles = new List<UserRole>();
            System.Guid userId = user.Id;
            await AddGlobalRolesAsync(userId, roles).ConfigureAwait(false);
            await AddUserGroupRolesAsync(userId, roles).ConfigureAwait(false);
            return roles;
        }

        private async Task AddGlobalRolesAsync(System.Guid userId, IList<UserRole> roles)
        {
            IEnumerable<Role> globalRoles = await _roleManager.GetForUserAsync(userId).ConfigureAwait(false);
            foreach (Role role in globalRoles)
            {
                AddToRoles(roles, default, role);
            }
        }

        /// <summary>
        /// Each group adds the cross product of its databases and its roles: two databases and
        /// three roles give six entries, and a group with no databases adds none. The same role can
        /// appear several times when groups overlap.
        /// </summary>
        private async Task AddUserGroupRolesAsync(System.Guid userId, IList<UserRole> userRoles)
        {
            IEnumerable<System.Collections.Generic.KeyValuePair<int, string>> userGroups = await _userGroupRepository.GetUserGroupsForAsync(userId).ConfigureAwait(false);
            foreach (System.Collections.Generic.KeyValuePair<int, string> group in userGroups)
            {
                IEnumerable<KeyValuePair<int, string>> databases = await _userGroupDatabaseRepository.GetForAsync(group.Key).ConfigureAwait(false);
                IEnumerable<Role> roles = await _userGroupRoleRepository.GetForAsync(group.Key).ConfigureAwait(false);
                foreach (System.Collections.Generic.KeyValuePair<int, string> database in databases)
                {
                    foreach (Role role in roles)
                    {
                        AddToRoles(userRoles, database.Key, role);
                    }
                }
            }
        }

        /// <summary>
        /// Passing default for int? stores a null DatabaseId, which is how the lookups above tell
        /// global roles apart from group roles.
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
