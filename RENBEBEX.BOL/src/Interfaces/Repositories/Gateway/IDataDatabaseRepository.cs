/*
 * Declares asynchronous database lookups: all databases, those matching a server and database
 * name, those listed for a username, and the Guids of users with access to a database id.
 */
using RENBEBEX.BOL.Domain;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Databases;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    public interface IDataDatabaseRepository
    {
        Task<IEnumerable<Guid>> GetUsersWithAccessToDatabaseAsync(int databaseId);
        Task<IEnumerable<Database>> GetByDetailsAsync(string server, string databaseName);
        Task<IEnumerable<Database>> ListDatabasesForUserAsync(string username);
        Task<IEnumerable<Database>> GetAllAsync();
    }
}
