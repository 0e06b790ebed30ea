/*
 * Runs a name-only search with the caller's user ids, role name and group ids. It keeps only rows
 * that are not marked deleted and converts them into SearchResult items.
 */
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.DAL.Results.Objects;

namespace RENBEBEX.DAL.Repositories.Objects
{
    public class SearchRepository : BaseRepository, ISearchRepository
    {
        public SearchRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public IEnumerable<SearchResult> FindMatches(UserPrincipalities userPrincipalities, string searchQuery, ObjectType? objectType)
        {
            var objectTypeId = (int?)objectType;
            // The query is wrapped in % on both sides. Rows whose bDeleted is null are dropped
            // along with deleted ones, and ToList runs the query before returning.
            return Context.SearchNamesOnly($"%{searchQuery}%", userPrincipalities.GetDesktopUserId(), objectTypeId, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds())
                .Where(x => x.bDeleted.HasValue && !x.bDeleted.Value)
                .Select(FromDb)
                .ToList();
        }

        private SearchResult FromDb(usp_Search_NamesOnly_Result db)
        {
            return new SearchResult
            {
                Id = db.lId,
                ItemType = (ObjectType)db.lObjectTypeId,
                Text = db.sName
            };
        }
    }
}
