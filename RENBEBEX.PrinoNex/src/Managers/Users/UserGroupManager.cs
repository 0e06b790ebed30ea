/*
 * Manages user groups and the three link sets each group carries: member users, databases and
 * roles. Reads load the group row and then fill Databases, Roles and Users with one repository
 * call each. Writes save the group row first. They then bring each link set in line with the lists
 * on the passed group through IAssociatedObjectUpdateService, which receives a key selector and
 * callbacks that add or remove one link. Deletion clears the links before it removes the group
 * row.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Managers.Users
{
    public class UserGroupManager(IUserGroupRepository userGroupRepository, IUserGroupDatabaseRepository userGroupDatabaseRepository, IUserGroupRoleRepository userGroupRoleRepository, IAssociatedObjectUpdateService associatedObjectUpdateService) : IUserGroupManager
    {
        private readonly IUserGroupRepository _userGroupRepository = userGroupRepository;
        private readonly IUserGroupDatabaseRepository _userGroupDatabaseRepository = userGroupDatabaseRepository;
        private readonly IUserGroupRoleRepository _userGroupRoleRepository = userGroupRoleRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService = associatedObjectUpdateService;

        public async Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(Guid userId)
        {
            return await _userGroupRepository.GetUserGroupsForAsync(userId).ConfigureAwait(false);
        }

        /// <summary>
        /// For a given user, add to the provided group
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public async Task AddUserToGroupAsync(Guid userId, int groupId)
        {
            await _userGroupRepository.AddUserToGroupAsync(userId, groupId).ConfigureAwait(false);
        }

        /// <summary>
        /// For a given user, remove from the provided group
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public async Task RemoveUserFromGroupAsync(Guid userId, int groupId)
        {
            await _userGroupRepository.RemoveUserFromGroupAsync(userId, groupId).ConfigureAwait(false);
        }

        public async Task<IEnumerable<UserGroup>> GetAllAsync()
        {
            var groups = await _userGroupRepository.GetAllAsync().ConfigureAwait(false);
            foreach (var group in groups)
            {
                // Each group costs three more lookups, made one after another. The same group
                // objects are filled and returned.
                group.Databases = await _userGroupDatabaseRepository.GetForAsync(group.ID).ConfigureAwait(false);
                group.Roles = await _userGroupRoleRepository.GetForAsync(group.ID).ConfigureAwait(false);
                group.Users = await _userGroupRepository.GetUsersForAsync(group.ID).ConfigureAwait(false);
            }
            return groups;
        }

        public async Task<UserGroup> GetAsync(int groupId)
        {
            var group = await _userGroupRepository.GetAsync(groupId).ConfigureAwait(false);
            // Fills the same three lists as GetAllAsync, keyed by the loaded group's ID.
            group.Databases = await _userGroupDatabaseRepository.GetForAsync(group.ID).ConfigureAwait(false);
            group.Roles = await _userGroupRoleRepository.GetForAsync(group.ID).ConfigureAwait(false);
            group.Users = await _userGroupRepository.GetUsersForAsync(group.ID).ConfigureAwait(false);
            return group;
        }

        public async Task<int> AddAsync(UserGroup userGroup)
        {
            // The new ID from the insert is written onto userGroup before the helpers run. Each
            // helper reads and writes links by group.ID, so with the caller's ID the links would
            // attach to the wrong group.
            userGroup.ID = await _userGroupRepository.AddAsync(userGroup).ConfigureAwait(false);
            // Users, databases and roles are synced in this fixed order, and each sync finishes
            // before the next starts.
            await UpdateUsersAsync(userGroup).ConfigureAwait(false);
            await UpdateDatabasesAsync(userGroup).ConfigureAwait(false);
            await UpdateRolesAsync(userGroup).ConfigureAwait(false);
            return userGroup.ID;
        }

        public async Task UpdateAsync(UserGroup userGroup)
        {
            // The group row is written first. The three link sets are then compared with the links
            // stored for userGroup.ID, the same way AddAsync does.
            await _userGroupRepository.UpdateAsync(userGroup).ConfigureAwait(false);
            await UpdateUsersAsync(userGroup).ConfigureAwait(false);
            await UpdateDatabasesAsync(userGroup).ConfigureAwait(false);
            await UpdateRolesAsync(userGroup).ConfigureAwait(false);
        }

        public async Task DeleteAsync(UserGroup userGroup)
        {
            // The user, database and role links are removed before the group itself, so no link
            // row is left pointing at a deleted group ID.
            await _userGroupRepository.RemoveAllUsersFromAsync(userGroup.ID).ConfigureAwait(false);
            await _userGroupDatabaseRepository.RemoveAllAsync(userGroup.ID).ConfigureAwait(false);
            await _userGroupRoleRepository.RemoveAllAsync(userGroup.ID).ConfigureAwait(false);
            await _userGroupRepository.DeleteAsync(userGroup.ID).ConfigureAwait(false);
        }

        public async Task<bool> DuplicateExistsAsync(string name, int groupId)
        {
            // The group ID is passed along with the name; the repository decides how it affects
            // what counts as a duplicate.
            return await _userGroupRepository.DuplicateExistsAsync(name, groupId).ConfigureAwait(false);
        }

        #region helper methods

        private async Task UpdateUsersAsync(UserGroup group)
        {
            // The current links are read fresh from the store rather than from the group object,
            // so the comparison is against what is saved.
            var existing = await _userGroupRepository.GetUsersForAsync(group.ID).ConfigureAwait(false);
            // Users are matched by Guid, the pair's Key, and the name in Value plays no part. The
            // update callback does nothing, so a user in both lists causes no write. This
            // repository takes userId before groupId, the reverse of the database and role
            // repositories.
            await _associatedObjectUpdateService.UpdateAsync<KeyValuePair<Guid, string>, Guid>(item => item.Key, existing, group.Users,
                include: item => _userGroupRepository.AddUserToGroupAsync(item.Key, group.ID),
                update: (updated, existing) => Task.CompletedTask,
                exclude: item => _userGroupRepository.RemoveUserFromGroupAsync(item.Key, group.ID)).ConfigureAwait(false);
        }

        private async Task UpdateDatabasesAsync(UserGroup group)
        {
            var existing = await _userGroupDatabaseRepository.GetForAsync(group.ID).ConfigureAwait(false);
            // Databases are matched by the pair's Key, and this repository takes the group ID
            // first.
            await _associatedObjectUpdateService.UpdateAsync(item => item.Key, existing, group.Databases,
                include: item => _userGroupDatabaseRepository.AddAsync(group.ID, item.Key),
                update: (updated, existing) => Task.CompletedTask,
                exclude: item => _userGroupDatabaseRepository.RemoveAsync(group.ID, item.Key)).ConfigureAwait(false);
        }

        private async Task UpdateRolesAsync(UserGroup group)
        {
            var existing = await _userGroupRoleRepository.GetForAsync(group.ID).ConfigureAwait(false);
            // Roles are matched by Role.Id. As with the other link sets, a role that is already
            // linked is left untouched.
            await _associatedObjectUpdateService.UpdateAsync(item => item.Id, existing, group.Roles,
                include: item => _userGroupRoleRepository.AddAsync(group.ID, item.Id),
                update: (updated, existing) => Task.CompletedTask,
                exclude: item => _userGroupRoleRepository.RemoveAsync(group.ID, item.Id)).ConfigureAwait(false);
        }
        #endregion
    }
}
