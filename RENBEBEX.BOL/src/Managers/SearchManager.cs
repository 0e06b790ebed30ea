/*
 * Runs the end user search, merging results from the search repository with matching selections
 * found by the selection manager. Which sources are queried, and whether the list is trimmed,
 * depends on two things: whether the user is a supervisor of the current database, and the
 * requested object type.
 */
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Domain.Enums.Objects;
using ISearchRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.ISearchRepository;

namespace RENBEBEX.BOL.Managers
{
    /// <summary>
    /// Provides access to end user website search functionality.
    /// </summary>
    public class SearchManager : ISearchManager
    {
        private readonly ISelectionManager _selectionManager;
        private readonly ISearchRepository _searchRepository;
        private readonly ISettings _settings;
        private readonly IRoleChecker _roleChecker;

        public SearchManager(
            ISelectionManager selectionManager,
            ISearchRepository searchRepository,
            ISettings settings,
            IRoleChecker roleChecker)
        {
            _selectionManager = selectionManager;
            _searchRepository = searchRepository;
            _settings = settings;
            _roleChecker = roleChecker;
        }

        /// <summary>
        /// Asynchronously searches.
        /// </summary>
        public async Task<IEnumerable<SearchResult>> SearchAsync(UserPrincipalities userPrincipalities, string query, ObjectType? objectType)
        {
            var result = new List<SearchResult>();

            if (_roleChecker.HasSupervisor(userPrincipalities, _settings.CurrentDatabaseID))
            {
                // For a supervisor, the repository is queried for any type except Selection,
                // including when objectType is null.
                if (objectType != ObjectType.Selection)
                {
                    result.AddRange(_searchRepository.FindMatches(userPrincipalities, query, objectType));
                }

                if (!objectType.HasValue || objectType == ObjectType.Selection)
                {
                    result.AddRange(await _selectionManager.FindAsync(userPrincipalities, query).ConfigureAwait(false));

                    // Sorting by Text and keeping the first 10 happens only when selections were
                    // included. For a null type the merged list from both sources is capped, e.g.
                    // 8 repository matches plus 5 selections leave 10. A specific non-selection
                    // type returns repository matches untrimmed and unsorted.
                    result = result.OrderBy(x => x.Text).Take(10).ToList();
                }
            }
            else
            {
                // Non-supervisors get selection matches only, whatever objectType is, without
                // sorting or the cap.
                result.AddRange(await _selectionManager.FindAsync(userPrincipalities, query).ConfigureAwait(false));
            }

            return result;
        }
    }
}
