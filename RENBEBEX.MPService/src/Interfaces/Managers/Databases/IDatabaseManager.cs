/*
 * Stores the known databases and lets callers read them all, only the roots, or one by id, and
 * add, update or remove them.
 */
namespace RENBEBEX.MPService.Interfaces.Managers.Databases;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using RENBEBEX.MPService.Domain.Databases;

public interface IDatabaseManager
{
    IEnumerable<Database> GetAll();
    IEnumerable<Database> GetAllRoots();
    Database GetById(Guid databaseId);
    /// <summary>
    /// Returns a Guid, which the caller can use as the id of the added or updated entry.
    /// </summary>
    Task<Guid> AddOrUpdateAsync(Database database);
    Task RemoveAsync(Database database);
    bool UpdateImporters(Database existingDatabase, Database update);
    Task UpdateFileCountsAsync(Database updates);
}
