using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Databases
{
    /// <summary>
    /// Works at the level of whole data databases, not the records inside them. A ReadOnly role
    /// grants access to databases beyond the user's AccessibleDatabases list.
    /// </summary>
    public interface IDatabaseManager
    {
        /// <summary>
        /// Gets the databases for a user's ReadOnly Role that aren't in your AccessibleDatabases list
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <returns>Id => Name</returns>
        /// <exception cref="System.ArgumentNullException"></exception>
        Task<IEnumerable<KeyValuePair<int, string>>> GetUserReadOnlyDatabaseListAsync(UserPrincipalities userPrincipalities);

        /// <summary> Deletes the database with the given Id from the database</summary>
        /// <exception cref="System.ArgumentNullException">Database was connected to by someone within the past few hours</exception>
        void DeleteDatabase(int id);

        /// <summary>
        /// Gets a list of databases from the database
        /// </summary>
        /// <returns>Database Id and Name</returns>
        IEnumerable<DatabaseDetails> GetDatabases();

        /// <summary>
        /// Gets a database from the database by its Id
        /// </summary>
        /// <returns>Database Details</returns>
        /// <exception cref="System.NullReferenceException">No database with that Id</exception>
        Task<DatabaseDetails> CheckDatabaseAsync(int databaseId);

        /// <summary>
        /// Get all databases as (databaseId, name) list, ordered by database name
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAsync();

        /// <summary>
        /// Get all databases as (databaseId, name) list, ordered by database name
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <returns></returns>
        Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities);
    }
}
