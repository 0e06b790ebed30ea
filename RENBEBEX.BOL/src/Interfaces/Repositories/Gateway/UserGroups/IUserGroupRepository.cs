/*
 * Declares user group storage: the groups a user belongs to, group lookups, group members, add,
 * update and delete, and membership changes. It also declares a stored last-updated date.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.UserGroups;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups
{
    /// <summary>
    /// Defines the behaviour of a repository for fetching user groups
    /// </summary>
    public interface IUserGroupRepository
    {
        /// <summary>
        /// Groups for a user come back either as int-keyed or as Guid-keyed name pairs.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>?> GetUserGroupsForAsync(Guid userId);
        Task<IEnumerable<KeyValuePair<Guid, string>>?> GetUserGroupGuidsForAsync(Guid userId);
        /// <summary>
        /// A group can be fetched by its Guid or by its int id.
        /// </summary>
        Task<UserGroup?> GetAsync(Guid userGroupGuid);
        Task<UserGroup?> GetAsync(int userGroupId);
        Task<IEnumerable<KeyValuePair<Guid, string>>?> GetUsersForAsync(int userGroupId);
        Task<IEnumerable<UserGroup>?> GetAllAsync();
        /// <summary>
        /// Membership changes and DeleteAsync take UserPrincipalities, while AddAsync and
        /// UpdateAsync do not.
        /// </summary>
        Task RemoveUserFromGroupAsync(Guid userId, int groupId, UserPrincipalities userPrincipalities);
        Task AddUserToGroupAsync(Guid userId, int groupId, UserPrincipalities userPrincipalities);
        Task<int> AddAsync(UserGroup userGroup);
        Task UpdateAsync(UserGroup userGroup);
        Task<UserGroup?> GetByNameAsync(string name);
        Task DeleteAsync(int groupId, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Takes no date argument, so the stored value is chosen by the implementation.
        /// </summary>
        Task SaveLastUpdatedDateAsync();
        /// <summary>
        /// Returns a non-nullable DateTime, unlike most reads here.
        /// </summary>
        Task<DateTime> GetLastUpdatedDateAsync();
    }
}
