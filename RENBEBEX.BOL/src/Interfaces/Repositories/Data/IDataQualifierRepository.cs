/*
 * Declares async data qualifier access as plain strings: the full list, and reading or saving the
 * set held for a selection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IDataQualifierRepository
    {
        Task<List<string>> GetAllAsync();

        Task SaveForSelectionAsync(int selectionId, IEnumerable<string> dataQualifiers);

        Task<IEnumerable<string>> GetForSelectionAsync(int selectionId);
    }
}
