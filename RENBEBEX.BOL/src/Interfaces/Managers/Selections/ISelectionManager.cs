/*
 * Declares per-user selection queries, each taking UserPrincipalities. They cover a count, a name
 * search returning SearchResult items, the first selection's ID, and integer-to-string pairs for
 * listing.
 */
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections
{
    public interface ISelectionManager
    {
        Task<int> CountUsersSelectionsAsync(UserPrincipalities userPrincipalities);
        Task<IEnumerable<SearchResult>> FindAsync(UserPrincipalities userPrincipalities, string name);
        Task<int> GetFirstSelectionIdAsync(UserPrincipalities userPrincipalities);
        Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities);
    }
}
