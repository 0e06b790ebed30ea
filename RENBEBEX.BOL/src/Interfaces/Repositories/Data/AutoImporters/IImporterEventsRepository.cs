/*
 * Declares fetching importer events already grouped into ImporterEventGroup values.
 */
using RENBEBEX.BOL.Domain.Importers;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters
{
    public interface IImporterEventsRepository
    {
        Task<IEnumerable<ImporterEventGroup>> GetGroupedAsync();
    }
}
