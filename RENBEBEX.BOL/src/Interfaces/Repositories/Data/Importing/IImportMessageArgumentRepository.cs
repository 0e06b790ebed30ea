/*
 * Declares read-only lookups of import message arguments. Each returns a sequence, selected either
 * by an int batch id or by a long data or import data id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Importing;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Importing
{
    public interface IImportMessageArgumentRepository
    {
        Task<IEnumerable<ImportMessageArgument>> GetForBatchAsync(int batchId);

        Task<IEnumerable<ImportMessageArgument>> GetForDataAsync(long dataId);

        Task<IEnumerable<ImportMessageArgument>> GetForImportDataAsync(long importDataId);
    }
}
