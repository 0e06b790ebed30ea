/*
 * Runs a search for a user, narrowed to one object type only when objectType is not null.
 */
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces
{
    public interface ISearchManager
    {
        Task<IEnumerable<SearchResult>> SearchAsync(UserPrincipalities userPrincipalities, string query, ObjectType? objectType);
    }
}
