using System.Collections.Generic;
using RENBEBEX.BOL.Domain;
using DatabaseDetails = RENBEBEX.BOL.Domain.Databases.DatabaseDetails;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Databases;

namespace RENBEBEX.BOL.Interfaces.Managers;

/// <summary>
/// Contract for listing databases and filtering them by what a user may access.
/// </summary>
public interface IDatabaseManager
{
    /// <summary>
    /// Returns the user's available database list
    /// </summary>
    /// <param name="userPrincipalities">The user's information.</param>
    /// <returns>An IEnumerable&lt;Database&gt; containing the list of available databases that the user has access to.</returns>
    IEnumerable<Database> GetUserDatabaseList(UserPrincipalities userPrincipalities);

    /// <summary>
    /// Returns every database with no user filter; GetUserDatabaseList is the per-user version.
    /// </summary>
    IEnumerable<Database> All();
    IEnumerable<DatabaseDetails> GetDatabases();
    /// <summary>
    /// Filters a list the caller already has, so it can be chained after GetUserDatabaseList.
    /// </summary>
    IEnumerable<Database> ExcludeReadOnlyDatabases(UserPrincipalities userPrincipalities, IEnumerable<Database> databases);
}
