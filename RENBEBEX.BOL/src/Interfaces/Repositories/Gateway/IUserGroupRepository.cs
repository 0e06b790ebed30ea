/*
 * Declares user-group storage. Groups appear under both an int id and a Guid, so GetAsync has an
 * overload for each, while the membership, update and delete calls take the int.
 */
using RENBEBEX.BOL.Domain.UserGroups;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    public interface IUserGroupRepository
    {
        /// <summary>
        /// Returns groups as int/string pairs, and GetUserGroupGuidsForAsync returns Guid/string
        /// pairs instead, while GetUsersForAsync returns users as Guid/string pairs.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetUserGroupsForAsync(Guid userId);

        Task<IEnumerable<KeyValuePair<Guid, string>>> GetUserGroupGuidsForAsync(Guid userId);

        Task<UserGroup> GetAsync(Guid userGroupGuid);

        Task<UserGroup> GetAsync(int userGroupId);

        Task<IEnumerable<KeyValuePair<Guid, string>>> GetUsersForAsync(int userGroupId);

        Task<IEnumerable<UserGroup>> GetAllAsync();

        Task RemoveUserFromGroupAsync(Guid userId, int groupId);

        Task AddUserToGroupAsync(Guid userId, int groupId);

        Task<int> AddAsync(UserGroup userGroup);

        Task UpdateAsync(UserGroup userGroup);

        Task<bool> DuplicateExistsAsync(string name, int groupId);

        Task RemoveAllUsersFromAsync(int groupId);

        Task DeleteAsync(int groupId);
    }
}
