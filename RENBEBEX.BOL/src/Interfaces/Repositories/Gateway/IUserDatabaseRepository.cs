/*
 * Declares direct user-to-database assignment keyed by user Guid. It lists databases that are or
 * are not directly assigned, as int/string pairs, assigns or unassigns one database, and removes
 * every assignment.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    public interface IUserDatabaseRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesDirectlyAssignedToUserAsync(Guid userId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesNotDirectlyAssignedToUserAsync(Guid userId);

        Task AssignDatabaseToUserAsync(Guid userId, int databaseId);

        Task UnassignDatabaseFromUserAsync(Guid userId, int databaseId);

        Task UnassignAllAsync(Guid userId);
    }
}
