/*
 * Declares direct links between users and databases. It lists the databases directly assigned to a
 * user and those not directly assigned. Assign and unassign carry the caller's principalities.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases
{
    public interface IUserDatabaseRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>?> GetDatabasesDirectlyAssignedToUserAsync(Guid userId);
        Task<IEnumerable<KeyValuePair<int, string>>?> GetDatabasesNotDirectlyAssignedToUserAsync(Guid userId);
        Task AssignDatabaseToUserAsync(Guid userId, int databaseId, UserPrincipalities userPrincipalities);
        Task UnassignDatabaseFromUserAsync(Guid userId, int databaseId, UserPrincipalities userPrincipalities);
    }
}
