/*
 * Answers selection queries for a user. Search, first-selection lookup and listing all flatten the
 * selection key/name pairs out of the folders returned by the folder manager, so they follow that
 * manager's ordering and virtual folders. Counting is delegated to the selection repository.
 */
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Domain.Enums.Objects;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Selections
{
    public class SelectionManager : ISelectionManager
    {
        private readonly ISelectionFolderManager _selectionFolderManager;
        private readonly ISelectionRepository _selectionRepository;
        public SelectionManager(ISelectionFolderManager selectionFolderManager, ISelectionRepository selectionRepository)
        {
            _selectionFolderManager = selectionFolderManager;
            _selectionRepository = selectionRepository;
        }

        public async Task<IEnumerable<SearchResult>> FindAsync(UserPrincipalities userPrincipalities, string name)
        {
            var folders = await _selectionFolderManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false);
            // Both the search term and each selection name are upper-cased with invariant culture,
            // which makes the match case-insensitive. A null name throws here.
            var search = name.ToUpperInvariant();
            // Names that are null or whitespace are skipped. A selection listed in several folders
            // appears once per folder, so DistinctBy keeps one result per Id, the first one met.
            return folders.SelectMany(x => x.Selections).Where(x => !string.IsNullOrWhiteSpace(x.Value) && x.Value.ToUpperInvariant().Contains(search))
                                                       .Select(x => new SearchResult()
                                                       {
                                                           Id = x.Key,
                                                           Text = x.Value,
                                                           ItemType = ObjectType.Selection
                                                       })
                                                       .DistinctBy(x => x.Id);
        }

        public async Task<int> CountUsersSelectionsAsync(UserPrincipalities userPrincipalities)
        {
            return await _selectionRepository.CountForUserAsync(userPrincipalities).ConfigureAwait(false);
        }

        public async Task<int> GetFirstSelectionIdAsync(UserPrincipalities userPrincipalities)
        {
            var folders = await _selectionFolderManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false);
            var selections = folders.SelectMany(f => f.Selections);
            // With no selections, FirstOrDefault yields a default pair, so the method returns 0.
            // Otherwise it is the first selection of the first folder in the folder manager's
            // order.
            var selection = selections.FirstOrDefault();
            return selection.Key;
        }

        public async Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities)
        {
            var folders = await _selectionFolderManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false);
            // Duplicates are not removed here, so a selection in several folders is listed once
            // per folder.
            return folders.SelectMany(f => f.Selections);
        }
    }
}
