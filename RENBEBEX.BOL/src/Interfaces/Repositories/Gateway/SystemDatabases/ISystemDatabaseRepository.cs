using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Databases;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases
{
    /// <summary>
    /// Repository for implementing the storage of databases along with a service scope for creating databases.
    /// </summary>
    public interface ISystemDatabaseRepository
    {
        IEnumerable<DatabaseDetails>? GetDatabases();
        (DatabaseStatus, int) AddNewDatabaseToGateway(DatabaseDetails details);
        DatabaseDetails? GetDatabase(int id);
        /// <summary>
        /// Returns the outcome status of the update.
        /// </summary>
        DatabaseStatus UpdateDatabase(DatabaseDetails database);
        void DeleteDatabase(int id);
    }
}
