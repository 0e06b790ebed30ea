/*
 * Declares fetching overdue scheduled imports and marking the start and end of a check by id, with
 * a success flag at the end.
 */
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters
{
    public interface IAutoImportScheduledImportRepository
    {
        Task<IEnumerable<ScheduledImporter>> GetOverdueAsync();

        Task BeginCheckAsync(int id);

        Task EndCheckAsync(int id, bool wasSuccessful);
    }
}
