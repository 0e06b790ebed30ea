/*
 * Declares mostly synchronous database lookups: a raw tblDatabase by id, lists of all or active
 * databases, per-user id/name lists, and one async fetch by id. The interface extends IDisposable,
 * so holders of an implementation should dispose it.
 */
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Databases;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases
{
    /// <summary>
    /// Defines the behaviour of a repository for handling databases
    /// </summary>
    public interface IDatabaseRepository : IDisposable
    {
        /// <summary>
        /// Returns the gateway data layer's tblDatabase type, non-nullable, rather than the domain
        /// Database used by the other lookups.
        /// </summary>
        tblDatabase GetDatabase(int id);
        IEnumerable<Database>? GetAll();
        /// <summary>
        /// The two ListDatabasesForUser overloads identify the user either by principalities or by
        /// a bare Guid.
        /// </summary>
        IEnumerable<KeyValuePair<int, string>>? ListDatabasesForUser(UserPrincipalities userPrincipalities);
        IEnumerable<KeyValuePair<int, string>>? ListDatabasesForUser(Guid userId);
        IEnumerable<Database>? GetActive();
        Task<Database?> GetByIdAsync(int id);
    }
}
