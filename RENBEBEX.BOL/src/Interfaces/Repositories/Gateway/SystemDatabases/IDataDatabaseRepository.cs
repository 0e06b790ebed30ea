/*
 * Declares Gateway database listings: matches by server and database name, a per-user list by
 * Guid, and all databases.
 */
using RENBEBEX.BOL.Domain.Databases;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases
{
    public interface IDataDatabaseRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>?> GetByDetailsAsync(string server, string databaseName);
        Task<IEnumerable<KeyValuePair<int, string>>?> ListDatabasesForUserAsync(Guid userId);
        Task<IEnumerable<Database>?> GetAllAsync();
    }
}
