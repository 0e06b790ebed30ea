/*
 * Declares links between user groups and databases: add, list as id/name pairs, remove one link,
 * or remove all for a group.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups
{
    public interface IUserGroupDatabaseRepository
    {
        Task AddAsync(int userGroupId, int databaseId);
        Task<IEnumerable<KeyValuePair<int, string>>?> GetForAsync(int userGroupId);
        Task RemoveAllAsync(int groupId);
        Task RemoveAsync(int userGroupId, int databaseId);
    }
}
