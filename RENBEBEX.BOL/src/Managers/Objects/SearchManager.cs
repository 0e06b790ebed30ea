/*
 * Answers a search query with a list of results, choosing sources by the caller's role in the
 * current database. Supervisors get repository matches filtered by object type, selections from
 * the selection manager, or both, while everyone else gets selection matches only. For a
 * supervisor, the ObjectType argument decides which sources are used and whether the list is
 * sorted and cut to ten.
 */
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Services.Security;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;
using ISearchManager = RENBEBEX.BOL.Interfaces.Managers.Objects.ISearchManager;
using ISearchRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Objects.ISearchRepository;

namespace RENBEBEX.BOL.Managers.Objects;
public class SearchManager : ISearchManager
{
    private readonly ISelectionManager _selectionManager;
    private readonly ISearchRepository _searchRepository;
    private readonly ISettings _settings;
    private readonly IRoleChecker _roleChecker;
    public SearchManager(ISelectionManager selectionManager, ISearchRepository searchRepository, ISettings settings, IRoleChecker roleChecker)
    {
        _selectionManager = selectionManager;
        _searchRepository = searchRepository;
        _settings = settings;
        _roleChecker = roleChecker;
    }

    public async Task<IEnumerable<SearchResult>> SearchAsync(UserPrincipalities userPrincipalities, string query, ObjectType? objectType)
    {
        var result = new List<SearchResult>();
        // Supervisor status is checked against the database id held in settings, not one passed in
        // by the caller.
        if (_roleChecker.HasSupervisor(userPrincipalities, _settings.CurrentDatabaseID))
        {
            // A null type passes both tests below. For example, null gives repository matches plus
            // selections, sorted by Text and cut to 10. Selection gives selections only, also
            // sorted and cut. Any other type gives repository matches, unsorted and uncut.
            if (objectType != ObjectType.Selection)
            {
                result.AddRange(_searchRepository.FindMatches(userPrincipalities, query, objectType));
            }
            if (objectType == null || objectType == ObjectType.Selection)
            {
                result.AddRange(await _selectionManager.FindAsync(userPrincipalities, query).ConfigureAwait(false));
                result = result.OrderBy(x => x.Text).Take(10).ToList();
            }
        }
        else
        {
            // Non-supervisors get selection matches whatever objectType is, in the order the
            // selection manager returns them and with no limit.
            result.AddRange(await _selectionManager.FindAsync(userPrincipalities, query).ConfigureAwait(false));
        }
        return result;
    }
}
