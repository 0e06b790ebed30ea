/*
 * Declares user group management. Add returns an integer, update and delete take the whole
 * UserGroup, and membership changes take a user Guid and a group ID. Each write takes the acting
 * UserPrincipalities. Reads cover all groups, one group by ID or name, and a user's groups as
 * integer-string pairs.
 */
using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
    public interface IUserGroupManager
    {
        Task<int> AddAsync(UserGroup userGroup, UserPrincipalities userPrincipalities);

        Task AddUserToGroupAsync(Guid userId, int groupId, UserPrincipalities userPrincipalities);

        Task<IEnumerable<UserGroup>> GetAllAsync();

        Task<UserGroup> GetAsync(int groupId);

        Task<UserGroup> GetByNameAsync(string name);

        Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(Guid userId);

        Task RemoveUserFromGroupAsync(Guid userId, int groupId, UserPrincipalities userPrincipalities);

        Task UpdateAsync(UserGroup userGroup, UserPrincipalities userPrincipalities);

        Task DeleteAsync(UserGroup userGroup, UserPrincipalities userPrincipalities);
    }
}
