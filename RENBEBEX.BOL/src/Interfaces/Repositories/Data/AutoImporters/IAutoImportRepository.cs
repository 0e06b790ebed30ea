/*
 * Read contract for auto-import definitions: the full list, or one definition by its id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Importers;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters
{
    public interface IAutoImportRepository
    {
        Task<IEnumerable<AutoImport>> GetAllAsync();

        Task<AutoImport> GetAsync(int autoImportId);
    }
}
