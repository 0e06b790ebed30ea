/*
 * Declares a text search whose user ID and object type filters are both nullable.
 */
using RENBEBEX.BOL.ClientData.Search;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces {
    public interface ISearchRepository {
        List<SearchResult> FindMatches(string searchQuery, int? userId, ObjectType? objectType);
    }
}
