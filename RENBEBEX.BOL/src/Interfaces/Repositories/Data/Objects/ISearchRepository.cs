using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Objects
{
    /// <summary>
    /// Repository interface for performing searches across various object types.
    /// </summary>
    public interface ISearchRepository
    {
        /// <summary>
        /// Finds matching records across various tables in the system.
        /// </summary>
        /// <param name="userPrincipalities">The user context information.</param>
        /// <param name="searchQuery">The search query string.</param>
        /// <param name="objectType">The type of object to search within.</param>
        /// <returns>A collection of search results matching the query.</returns>
        IEnumerable<SearchResult> FindMatches(UserPrincipalities userPrincipalities, string searchQuery, ObjectType? objectType);
    }
}
