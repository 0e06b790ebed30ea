using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Databases;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    /// <summary>
    /// Implementations hold resources, so callers dispose of them when done.
    /// </summary>
    public interface IDatabaseRepository:IDisposable
    {
        /// <summary>
        /// Gets the database.
        /// </summary>
        /// <param name="id">The identifier.</param>
        tblDatabase GetDatabase(int id);

        /// <summary>
        /// Gets all database.
        /// </summary>
        IEnumerable<Database> GetAll();

        /// <summary>
        /// Lists the databases for user.
        /// </summary>
        /// <param name="userPrincipalities">The user principalities.</param>
        IEnumerable<Database> ListDatabasesForUser(UserPrincipalities userPrincipalities);

        /// <summary>
        /// Lists the databases for user.
        /// </summary>
        /// <param name="username">The username of the user.</param>
        IEnumerable<Database> ListDatabasesForUser(string username);

        /// <summary>
        /// Gets all active databases.
        /// </summary>
        IEnumerable<Database> GetActive();

        /// <summary>
        /// Each pair holds a database identifier and its display name.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAsync();

        Task<Database> GetByIdAsync(int id);
    }
}
