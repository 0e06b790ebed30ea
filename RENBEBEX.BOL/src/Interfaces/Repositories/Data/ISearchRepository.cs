/*
 * Finds search results matching a query for the caller's principalities, limited to one object
 * type when objectType is not null.
 */
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ISearchRepository
    {
        IEnumerable<SearchResult> FindMatches(UserPrincipalities userPrincipalities, string searchQuery, ObjectType? objectType);
    }
}
