/*
 * Reads and writes user groups together with their users, databases and roles, each of which is
 * kept by its own repository. Reads fill a group's Databases, Roles and Users from those
 * repositories. AddAsync and UpdateAsync save the group itself first. They then sync each of the
 * three collections against the stored links through the associated object update service, and
 * finally save the last-updated date. The single add, remove and delete calls also end by saving
 * that date.
 */
namespace RENBEBEX.PrinoNex.Managers.UserGroups
{
    using RENBEBEX.BOL.Domain.Security;
    using RENBEBEX.BOL.Domain.UserGroups;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces.Managers.Users;
    using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
    using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

    /// <summary>
    /// Manager used to access user groups.
    /// </summary>
    public class UserGroupManager : IUserGroupManager
    {
        private readonly IUserGroupRepository _userGroupRepository;
        private readonly IUserGroupDatabaseRepository _userGroupDatabaseRepository;
        private readonly IUserGroupRoleRepository _userGroupRoleRepository;
        /// <summary>
        /// Takes a key selector, the stored items, the wanted items and add, update and remove
        /// callbacks; every caller here passes an update callback that does nothing, so only adds
        /// and removes reach the repositories.
        /// </summary>
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;

        public UserGroupManager(
            IUserGroupRepository userGroupRepository,
            IUserGroupDatabaseRepository userGroupDatabaseRepository,
            IUserGroupRoleRepository userGroupRoleRepository,
            IAssociatedObjectUpdateService associatedObjectUpdateService)
        {
            _userGroupRepository = userGroupRepository;
            _userGroupDatabaseRepository = userGroupDatabaseRepository;
            _userGroupRoleRepository = userGroupRoleRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
        }

        public async Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(Guid userId)
        {
            // The repository's pairs are passed through unchanged.
            var result = await _userGroupRepository.GetUserGroupsForAsync(userId).ConfigureAwait(false);
            return result;
        }

        public async Task AddUserToGroupAsync(Guid userId, int groupId, UserPrincipalities userPrincipalities)
        {
            await _userGroupRepository.AddUserToGroupAsync(userId, groupId, userPrincipalities).ConfigureAwait(false);
            // Saving the date comes after the membership change, matching every other write in
            // this manager.
            await _userGroupRepository.SaveLastUpdatedDateAsync().ConfigureAwait(false);
        }

        public async Task RemoveUserFromGroupAsync(Guid userId, int groupId, UserPrincipalities userPrincipalities)
        {
            await _userGroupRepository.RemoveUserFromGroupAsync(userId, groupId, userPrincipalities).ConfigureAwait(false);
            await _userGroupRepository.SaveLastUpdatedDateAsync().ConfigureAwait(false);
        }

        public async Task<IEnumerable<UserGroup>> GetAllAsync()
        {
            var result = await _userGroupRepository.GetAllAsync().ConfigureAwait(false);
            // Each group triggers three more queries, so N groups cost 3N + 1 repository calls,
            // and the loaded lists replace whatever the group objects held.
            foreach (var group in result)
            {
                group.Databases = await _userGroupDatabaseRepository.GetForAsync(group.Id).ConfigureAwait(false);
                group.Roles = await _userGroupRoleRepository.GetForAsync(group.Id).ConfigureAwait(false);
                group.Users = await _userGroupRepository.GetUsersForAsync(group.Id).ConfigureAwait(false);
            }

            return result;
        }

        public async Task<UserGroup> GetAsync(int groupId)
        {
            // Fills the same three collections as GetAllAsync, for a single group.
            var result = await _userGroupRepository.GetAsync(groupId).ConfigureAwait(false);
            result.Databases = await _userGroupDatabaseRepository.GetForAsync(result.Id).ConfigureAwait(false);
            result.Roles = await _userGroupRoleRepository.GetForAsync(result.Id).ConfigureAwait(false);
            result.Users = await _userGroupRepository.GetUsersForAsync(result.Id).ConfigureAwait(false);
            return result;
        }

        public async Task<int> AddAsync(UserGroup userGroup, UserPrincipalities userPrincipalities)
        {
            // The new id must be set before syncing, because the add and remove callbacks pass
            // group.Id to the repositories.
            userGroup.Id = await _userGroupRepository.AddAsync(userGroup).ConfigureAwait(false);
            await UpdateUsersAsync(userGroup, userPrincipalities).ConfigureAwait(false);
            await UpdateDatabasesAsync(userGroup).ConfigureAwait(false);
            await UpdateRolesAsync(userGroup).ConfigureAwait(false);
            await _userGroupRepository.SaveLastUpdatedDateAsync().ConfigureAwait(false);
            return userGroup.Id;
        }

        public async Task UpdateAsync(UserGroup userGroup, UserPrincipalities userPrincipalities)
        {
            // Only the group's own record is written here; users, databases and roles are brought
            // in line by the three sync calls that follow, in that order.
            await _userGroupRepository.UpdateAsync(userGroup).ConfigureAwait(false);
            await UpdateUsersAsync(userGroup, userPrincipalities).ConfigureAwait(false);
            await UpdateDatabasesAsync(userGroup).ConfigureAwait(false);
            await UpdateRolesAsync(userGroup).ConfigureAwait(false);
            await _userGroupRepository.SaveLastUpdatedDateAsync().ConfigureAwait(false);
        }

        public async Task DeleteAsync(UserGroup userGroup, UserPrincipalities userPrincipalities)
        {
            // Only the group id is used, and this method makes no calls to the database or role
            // repositories; any removal of those links rests with the group repository's delete.
            await _userGroupRepository.DeleteAsync(userGroup.Id, userPrincipalities).ConfigureAwait(false);
            await _userGroupRepository.SaveLastUpdatedDateAsync().ConfigureAwait(false);
        }

        public async Task<UserGroup> GetByNameAsync(string name)
        {
            // The group is returned as the repository gives it, without loading Databases, Roles
            // or Users, unlike GetAsync.
            var result = await _userGroupRepository.GetByNameAsync(name).ConfigureAwait(false);

            return result;
        }

        private async Task UpdateUsersAsync(UserGroup group, UserPrincipalities userPrincipalities)
        {
            // Users are matched on Key, which is the user id passed to AddUserToGroupAsync, and
            // the caller's principalities are forwarded to both add and remove.
            var existing = await _userGroupRepository.GetUsersForAsync(group.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(
                item => item.Key, 
                existing, 
                group.Users, 
                item => _userGroupRepository.AddUserToGroupAsync(item.Key, group.Id, userPrincipalities), 
                (updated, existing) => Task.CompletedTask, 
                item => _userGroupRepository.RemoveUserFromGroupAsync(item.Key, group.Id, userPrincipalities)).ConfigureAwait(false);
        }

        private async Task UpdateDatabasesAsync(UserGroup group)
        {
            // Databases are matched on Key and linked by group id plus that key, with no
            // principalities passed.
            var existing = await _userGroupDatabaseRepository.GetForAsync(group.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(
                item => item.Key,
                existing,
                group.Databases,
                item => _userGroupDatabaseRepository.AddAsync(group.Id, item.Key),
                (updated, existing) => Task.CompletedTask,
                item => _userGroupDatabaseRepository.RemoveAsync(group.Id, item.Key)).ConfigureAwait(false);
        }

        private async Task UpdateRolesAsync(UserGroup group)
        {
            // Roles are matched on Id, not Key, and the same Id is used to add or remove the link.
            var existing = await _userGroupRoleRepository.GetForAsync(group.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(
                item => item.Id,
                existing,
                group.Roles,
                item => _userGroupRoleRepository.AddAsync(group.Id, item.Id),
                (updated, existing) => Task.CompletedTask,
                item => _userGroupRoleRepository.RemoveAsync(group.Id, item.Id)).ConfigureAwait(false);
        }
    }
}
