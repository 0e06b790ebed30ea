/*
 * Saves database changes, with add and update returning the stored Database, which carries its
 * connection outcome.
 */
namespace RENBEBEX.MPService.Interfaces.Managers.Databases;

using RENBEBEX.MPService.Domain.Databases;
using System.Threading.Tasks;

public interface IDatabaseSaver
{
    Task<Database> UpdateAsync(Database updatedDatabase);
    Task<Database> AddAsync(Database newDatabase);
    Task RemoveAsync(System.Guid databaseId);
}
