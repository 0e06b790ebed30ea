/*
 * Declares async source access: a domain Source by id, id-name pairs for a selection or a user,
 * all sources as SourceShort, and reading or saving a selection's source ids.
 */
using RENBEBEX.BOL.ClientData.Sources;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ISourceRepository
    {
        Task<BOL.Domain.Sources.Source> GetAsync(int sourceId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(int selectionId);

        Task<IEnumerable<SourceShort>> GetAllAsync();

        Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> sourceIds, bool clearExisting);
    }
}
