/*
 * Declares async listing, adding, updating and deleting of favourites; every call takes the user's
 * principalities.
 */
using RENBEBEX.BOL.Domain.Favourites;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Favourites
{
    public interface IFavouriteManager
    {
        Task<IEnumerable<Favourite>> GetForUserAsync(UserPrincipalities userPrincipalities);
        Task<int> AddAsync(UserPrincipalities userPrincipalities, Favourite favourite);
        Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Favourite favourite);
        /// <summary>
        /// Deletes by favourite id, still passing the user's principalities.
        /// </summary>
        Task DeleteAsync(UserPrincipalities userPrincipalities, int favouriteId);
    }
}
