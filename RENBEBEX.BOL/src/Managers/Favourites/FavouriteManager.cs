/*
 * Handles a user's favourites: add, delete, list and update. Each call passes the caller's
 * UserPrincipalities and its arguments straight to the favourite repository and returns the
 * repository's task unchanged. This class adds no validation, caching or logging, so any rules
 * about ownership or existence are whatever the repository enforces.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Favourites;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Favourites;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Favourites;

namespace RENBEBEX.BOL.Managers.Favourites
{
    public class FavouriteManager : IFavouriteManager
    {
        private readonly IFavouriteRepository _favouriteRepository;

        public FavouriteManager(IFavouriteRepository favouriteRepository)
        {
            _favouriteRepository = favouriteRepository;
        }

        /// <summary>
        /// The returned int comes directly from the repository. UpdateAsync returns its int the
        /// same way.
        /// </summary>
        public Task<int> AddAsync(UserPrincipalities userPrincipalities, Favourite favourite)
        {
            return _favouriteRepository.AddAsync(userPrincipalities, favourite);
        }

        public Task DeleteAsync(UserPrincipalities userPrincipalities, int favouriteId)
        {
            return _favouriteRepository.DeleteAsync(userPrincipalities, favouriteId);
        }

        public Task<IEnumerable<Favourite>> GetForUserAsync(UserPrincipalities userPrincipalities)
        {
            return _favouriteRepository.GetForUserAsync(userPrincipalities);
        }

        public Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Favourite favourite)
        {
            return _favouriteRepository.UpdateAsync(userPrincipalities, favourite);
        }
    }
}
