/*
 * Exposes ASP.NET Core Identity roles and role membership to the rest of the program, and attaches
 * to each role a permission level read from a separate role-permission repository. Each Role is
 * built from an Identity AspNetRole and then gets its PermissionLevel through one repository call,
 * so listing N roles costs N further lookups. Users are found by turning their Guid into the
 * string ID that Identity expects. GetTransferUsersAsync chains the other members: it reads the
 * caller's roles, then all roles, then the users of each qualifying role.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.DAL.Gateway.Entities.Identity;
using Microsoft.AspNetCore.Identity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Managers.Users
{
    public class RoleManager : IRoleManager
    {
        #region constructor dependencies

        private readonly UserManager<AspNetUser> _identityUserManager;
        private readonly Microsoft.AspNetCore.Identity.RoleManager<AspNetRole> _identityRoleManager;
        private readonly IRolePermissionRepository _rolePermissionRepository;
        private readonly IMapper _mapper;

        #endregion

        public RoleManager(UserManager<AspNetUser> identityUserManager, Microsoft.AspNetCore.Identity.RoleManager<AspNetRole> identityRoleManager, IRolePermissionRepository rolePermissionRepository, IMapper mapper)
        {
            _identityUserManager = identityUserManager;
            _identityRoleManager = identityRoleManager;
            _rolePermissionRepository = rolePermissionRepository;
            _mapper = mapper;
        }

        public async Task AddUserToRoleAsync(Guid userId, string roleName)
        {
            // Identity looks users up by string ID, so the Guid is converted to its standard
            // hyphenated form first.
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);
            await _identityUserManager.AddToRoleAsync(user, roleName).ConfigureAwait(false);
        }

        public async Task RemoveUserFromRoleAsync(Guid userId, string roleName)
        {
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);
            await _identityUserManager.RemoveFromRoleAsync(user, roleName).ConfigureAwait(false);
        }

        /// <returns>An enumerable <see cref="GatewayUser"/> collection for the associated role.</returns>
        public async Task<IEnumerable<GatewayUser>> GetUsersInRoleAsync(Guid roleId)
        {
            // The role is loaded only for its name, because the Identity membership query works by
            // role name. The permission level that GetAsync also fetches is not used here.
            var role = await GetAsync(roleId).ConfigureAwait(false);
            var users = await GetUsersInRoleAsync(role.Name).ConfigureAwait(false);
            return users;
        }

        /// <returns>An enumerable <see cref="GatewayUser"/> collection for the associated role.</returns>
        public async Task<IEnumerable<GatewayUser>> GetUsersInRoleAsync(string roleName)
        {
            var userList = await _identityUserManager.GetUsersInRoleAsync(roleName).ConfigureAwait(false);
            // The user whose normalized name is exactly "_SUPERUSER" is dropped before mapping, so
            // that user is never listed as a member of any role.
            return _mapper.Map<IEnumerable<GatewayUser>>(userList.Where(x => x.NormalizedUserName != "_SUPERUSER"));
        }

        public async Task<IEnumerable<KeyValuePair<Guid, string>>> GetTransferUsersAsync(Guid userId)
        {
            var userRoles = await GetForUserAsync(userId).ConfigureAwait(false);
            // Only the first role the user holds sets the bar. Identity does not order roles by
            // permission, so a user with several roles may be compared on a lower one. A user with
            // no roles gets an empty list.
            var userRole = userRoles.FirstOrDefault();
            if (userRole is null)
            {
                return new List<KeyValuePair<Guid, string>>();
            }
            var allRoles = await GetAllAsync().ConfigureAwait(false);
            List<KeyValuePair<Guid, string>> possibleUsers = [];
            foreach (var role in allRoles)
            {
                // Roles at the same or a higher level qualify. For example, if the user's first
                // role has level 2 and the roles have levels 1, 2 and 3, users of the level 2 and
                // level 3 roles are collected.
                if (role.PermissionLevel >= userRole.PermissionLevel)
                {
                    var users = await GetUsersInRoleAsync(role.Id).ConfigureAwait(false);
                    // The requesting user is left out, but duplicates are not removed: a user in
                    // two qualifying roles appears twice.
                    possibleUsers.AddRange(users.Where(u => u.Id != userId).Select(u => new KeyValuePair<Guid, string>(u.Id, u.Username)));
                }
            }
            return possibleUsers;
        }

        public async Task<Role> GetAsync(Guid id)
        {
            var aspNetRole = await _identityRoleManager.FindByIdAsync(id.ToString()).ConfigureAwait(false);
            // PermissionLevel is not part of the Identity role; it comes from the repository,
            // keyed by the same Id.
            Role role = new() { Id = aspNetRole.Id, Name = aspNetRole.Name };
            role.PermissionLevel = await _rolePermissionRepository.GetPermissionLevelAsync(aspNetRole.Id).ConfigureAwait(false);
            return role;
        }

        public async Task<Role> GetAsync(string roleName)
        {
            var aspNetRole = await _identityRoleManager.FindByNameAsync(roleName).ConfigureAwait(false);
            Role role = new() { Id = aspNetRole.Id, Name = aspNetRole.Name };
            role.PermissionLevel = await _rolePermissionRepository.GetPermissionLevelAsync(aspNetRole.Id).ConfigureAwait(false);
            return role;
        }

        public async Task<IEnumerable<Role>> GetAllAsync()
        {
            List<Role> roles = [];
            // The roles are enumerated from the Identity store, and the repository is awaited for
            // one role at a time, so the list keeps the store's order.
            foreach (var role in _identityRoleManager.Roles)
            {
                Role r = new() { Id = role.Id, Name = role.Name };
                r.PermissionLevel = await _rolePermissionRepository.GetPermissionLevelAsync(role.Id).ConfigureAwait(false);
                roles.Add(r);
            }
            return roles;
        }

        public async Task<IEnumerable<Role>> GetForUserAsync(Guid userId)
        {
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);
            // GetRolesAsync returns only names, so each name is resolved back to its role to get
            // the Id for the permission lookup. The result keeps the order of the names, and
            // GetTransferUsersAsync takes the first of them.
            var roleNames = await _identityUserManager.GetRolesAsync(user).ConfigureAwait(false);
            List<Role> result = [];

            foreach (var roleName in roleNames)
            {
                var foundRole = await _identityRoleManager.FindByNameAsync(roleName).ConfigureAwait(false);
                var role = new Role() { Id = foundRole.Id, Name = foundRole.Name };
                role.PermissionLevel = await _rolePermissionRepository.GetPermissionLevelAsync(foundRole.Id).ConfigureAwait(false);
                result.Add(role);
            }
            return result;
        }
    }
}
