/*
 * Declares per-user favourites. Each method takes the caller's UserPrincipalities. Adding and
 * updating return an int, and deletion is by favourite id.
 */
using RENBEBEX.BOL.Domain.Favourites;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Favourites
{
    public interface IFavouriteRepository
    {
        Task<int> AddAsync(UserPrincipalities userPrincipalities, Favourite favourite);
        Task DeleteAsync(UserPrincipalities userPrincipalities, int favouriteId);
        Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Favourite favourite);
        Task<IEnumerable<Favourite>?> GetForUserAsync(UserPrincipalities userPrincipalities);
    }
}
