using RENBEBEX.BOL.Domain.System;
using RENBEBEX.BOL.Enums;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    /// <summary>
    /// Contract for managing the client databases registered with the gateway.
    /// </summary>
    public interface ISystemDatabaseRepository
    {
        /// <summary>
        /// Gets the details for all databases.
        /// </summary>
        IEnumerable<DatabaseDetails> GetDatabases();
        /// <summary>
        /// Adds the new database to gateway.
        /// </summary>
        /// <param name="details">The database details.</param>
        DatabaseStatus AddNewDatabaseToGateway(DatabaseDetails details);

        /// <summary>
        /// Gets the database.
        /// </summary>
        /// <param name="id">The identifier.</param>
        DatabaseDetails GetDatabase(int id);

        /// <summary>
        /// Updates the database.
        /// </summary>
        /// <param name="database">The database.</param>
        DatabaseStatus UpdateDatabase(DatabaseDetails database);

        /// <summary>
        /// Deletes the database.
        /// </summary>
        /// <param name="id">The identifier.</param>
        void DeleteDatabase(int id);
    }
}
