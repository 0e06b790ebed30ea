/*
 * Reads roles and their members from the ASP.NET Core Identity role and user stores and maps them
 * to the domain Role and GatewayUser types. It also links users to roles and unlinks them through
 * the role repository, and each link or unlink is followed by saving the user-group last-updated
 * date. The lookups by id, by name, for all roles and for one user all build Role the same way,
 * copying yPermissionLevel into PermissionLevel and lDataRoleId into DataId. GetTransferUsersAsync
 * combines these lookups: the user's first role sets a permission threshold, and the members of
 * every role at or above that threshold are collected.
 */
namespace RENBEBEX.PrinoNex.Managers.Roles
{
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Security;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces.Managers.Users;
    using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Roles;
    using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
    using RENBEBEX.DAL.Gateway.Entities.Roles;
    using RENBEBEX.DAL.Gateway.Entities.Users;
    using Microsoft.AspNetCore.Identity;

    /// <summary>
    /// Manager used to get information on the roles.
    /// </summary>
    public class RoleManager : IRoleManager
    {
        private readonly UserManager<AspNetUser> _identityUserManager;
        private readonly Microsoft.AspNetCore.Identity.RoleManager<AspNetRole> _identityRoleManager;
        private readonly IMapper _mapper;
        private readonly IUserGroupRepository _userGroupRepository;
        private readonly IRoleRepository _roleRepository;

        public RoleManager(
            UserManager<AspNetUser> identityUserManager, 
            Microsoft.AspNetCore.Identity.RoleManager<AspNetRole> identityRoleManager, 
            IMapper mapper,
            IUserGroupRepository userGroupRepository,
            IRoleRepository roleRepository)
        {
            _identityUserManager = identityUserManager;
            _identityRoleManager = identityRoleManager;
            _userGroupRepository = userGroupRepository;
            _roleRepository = roleRepository;
            _mapper = mapper;
        }

        public async Task AddUserToRoleAsync(Guid userId, string roleName, UserPrincipalities userPrincipalities)
        {
            // The last-updated date is saved only after the link call completes without throwing.
            await _roleRepository.LinkToUserAsync(userId, roleName, userPrincipalities).ConfigureAwait(false);
            await _userGroupRepository.SaveLastUpdatedDateAsync().ConfigureAwait(false);
        }

        public async Task RemoveUserFromRoleAsync(Guid userId, UserPrincipalities userPrincipalities)
        {
            // No role name is given, so which role links are removed is left to the repository.
            await _roleRepository.UnlinkUserAsync(userId, userPrincipalities).ConfigureAwait(false);
            await _userGroupRepository.SaveLastUpdatedDateAsync().ConfigureAwait(false);
        }

        public async Task<IEnumerable<GatewayUser>> GetUsersInRoleAsync(Guid roleId)
        {
            // The role is resolved by id and its members are then queried by name, because the
            // Identity user manager looks up role members by role name.
            var role = await GetAsync(roleId).ConfigureAwait(false);

            if (role is null)
            {
                // An unknown role id gives an empty list, not null.
                return new List<GatewayUser>();
            }

            var result = await GetUsersInRoleAsync(role.Name).ConfigureAwait(false);

            return result;
        }

        public async Task<IEnumerable<GatewayUser>> GetUsersInRoleAsync(string roleName)
        {
            var list = await _identityUserManager.GetUsersInRoleAsync(roleName).ConfigureAwait(false);

            // Users flagged Internal are dropped before mapping, so they never appear as role
            // members or as transfer candidates.
            return _mapper.Map<IEnumerable<GatewayUser>>(list.Where(x => !x.Internal));
        }

        public async Task<IEnumerable<KeyValuePair<Guid, string>>> GetTransferUsersAsync(Guid userId)
        {
            var roles = await GetForUserAsync(userId).ConfigureAwait(false);
            // Only the first role is compared, so a user with several roles is judged by whichever
            // the identity store lists first; a user with no roles gets an empty list.
            var userRole = roles.FirstOrDefault();

            if (userRole is null)
            {
                return new List<KeyValuePair<Guid, string>>();
            }

            var allRoles = GetAll();
            var possibleUsers = new List<KeyValuePair<Guid, string>>();

            foreach (var role in allRoles)
            {
                // Keeps the roles whose level is at or above the user's own. E.g. with the user's
                // role at level 3 and roles at levels 1, 3 and 5, the members of the level 3 and
                // level 5 roles are collected.
                if (role.PermissionLevel >= userRole.PermissionLevel)
                {
                    // Each qualifying role costs a role lookup by id plus a member query.
                    var roleUsers = await GetUsersInRoleAsync(role.Id).ConfigureAwait(false);
                    // The user is left out of their own list, but anyone in two qualifying roles
                    // is added once for each role, so the list can hold duplicates.
                    possibleUsers.AddRange(roleUsers.Where(u => u.Id != userId).Select(u => new KeyValuePair<Guid, string>(u.Id, u.Username)));
                }
            }

            return possibleUsers;
        }

        public async Task<Role> GetAsync(Guid id)
        {
            // Identity looks roles up by a string id, so the Guid is passed as text; an unknown id
            // gives null.
            var role = await _identityRoleManager.FindByIdAsync(id.ToString()).ConfigureAwait(false);

            if (role is null)
            {
                return null;
            }

            var result = new Role() { Id = role.Id, Name = role.Name, PermissionLevel = role.yPermissionLevel, DataId = role.lDataRoleId };

            return result;
        }

        public async Task<Role> GetAsync(string roleName)
        {
            var role = await _identityRoleManager.FindByNameAsync(roleName).ConfigureAwait(false);

            if (role is null)
            {
                return null;
            }

            var result = new Role() { Id = role.Id, Name = role.Name, PermissionLevel = role.yPermissionLevel, DataId = role.lDataRoleId };

            return result;
        }

        public IEnumerable<Role> GetAll()
        {
            var roles = new List<Role>();
            // Enumerates the Roles queryable synchronously and builds the whole list before
            // returning.
            foreach (var role in _identityRoleManager.Roles)
            {
                roles.Add(new Role() { Id = role.Id, Name = role.Name, PermissionLevel = role.yPermissionLevel, DataId = role.lDataRoleId });
            }

            return roles;
        }

        public async Task<IEnumerable<Role>> GetForUserAsync(Guid userId)
        {
            // An unknown user id leaves the list empty.
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);
            var result = new List<Role>();
            if (user != null)
            {
                var roles = await _identityUserManager.GetRolesAsync(user).ConfigureAwait(false);
                foreach (var role in roles)
                {
                    // The user manager returns role names only, so each name is looked up again to
                    // get the id and permission fields; names that no longer resolve are skipped.
                    var identityRole = await _identityRoleManager.FindByNameAsync(role).ConfigureAwait(false);
                    if (identityRole != null)
                    {
                        var role2 = new Role() { Id = identityRole.Id, Name = identityRole.Name, PermissionLevel = identityRole.yPermissionLevel, DataId = identityRole.lDataRoleId };
                        result.Add(role2);
                    }
                }
            }

            return result;
        }
    }
}
