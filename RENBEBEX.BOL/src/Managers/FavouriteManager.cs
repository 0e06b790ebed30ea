/*
 * Works out which gateway users a favourite selection can be shared with.
 * GetUsersFavouriteCanBeSharedWithAsync loads three things: the users with access to the database,
 * the users who already hold the favourite, and all gateway users. It then narrows the gateway
 * users in stages. In-memory tests come first, then a Favorites feature check for each remaining
 * user, then a permission check on the selection. Each stage sees only the users that passed the
 * stages before it. Each user's principalities come from IUserPrincipalityFactory and feed both
 * the feature check and the permission check.
 */
using RENBEBEX.BOL.Domain.Favourites;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers
{
    public class FavouriteManager : IFavouriteManager
    {
        /// <summary>
        /// Compared against the upper-cased user name, so every casing of this account name is
        /// excluded.
        /// </summary>
        private const string SuperUserAccount = "_SUPERUSER";

        private readonly IFavouriteRepository _favouriteRepository;

        private readonly IDataDatabaseRepository _dataDatabaseRepository;
        private readonly IGatewayUserRepository _gatewayUserRepository;
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IObjectAccessRepository _objectAccessRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;


        public FavouriteManager(
            IFavouriteRepository favouriteRepository,
            IDataDatabaseRepository dataDatabaseRepository,
            IGatewayUserRepository gatewayUserRepository,
            IFeatureCheckManager featureCheckManager,
            IObjectAccessRepository objectAccessRepository,
            IUserPrincipalityFactory userPrincipalityFactory)
        {
            _favouriteRepository = favouriteRepository;
            _dataDatabaseRepository = dataDatabaseRepository;
            _featureCheckManager = featureCheckManager;
            _objectAccessRepository = objectAccessRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _gatewayUserRepository = gatewayUserRepository;
        }

        /// <summary>
        /// Gets a list of users that another user CAN share a favourite with.
        /// </summary>
        /// <returns>A collection of <see cref="GatewayUser"/>s that a user can share a favourite with.</returns>
        public async Task<IEnumerable<GatewayUser>> GetUsersFavouriteCanBeSharedWithAsync(UserPrincipalities userPrincipalities, int databaseId, int selectionId)
        {

            // Both id sets are loaded before the filtering starts and are searched with Contains
            // once for each gateway user.
            IEnumerable<Guid> usersWithAccessToDatabase = await _dataDatabaseRepository.GetUsersWithAccessToDatabaseAsync(databaseId).ConfigureAwait(continueOnCapturedContext: false);
            IEnumerable<Guid> usersWithWhoHaveFavouriteAlready = await _favouriteRepository.GetUsersWithAccessAsync(databaseId, selectionId).ConfigureAwait(continueOnCapturedContext: false);

            IEnumerable<GatewayUser> gatewayUsers = await _gatewayUserRepository.GetAllAsync().ConfigureAwait(continueOnCapturedContext: false);

            // Where is deferred. Neither filter runs until the foreach below enumerates
            // baseFilteredUsers, and then they run one user at a time, interleaved with the
            // permission checks.
            IEnumerable<GatewayUser> baseFilteredUsers = gatewayUsers.Where(x =>
                x.Id != userPrincipalities.GetUserId() //Cannot share with yourself
                && x.Name.ToUpperInvariant() != SuperUserAccount //Superuser cannot have favourites.
                && usersWithAccessToDatabase.Contains(x.Id) //User has access to database that the favourite is for
                && !usersWithWhoHaveFavouriteAlready.Contains(x.Id))  //They dont have the same favourite already
                .Where(x => //Need access into the Selection folder and the favourite feature
                {
                    // Principalities are built for the candidate user, not the caller, so the
                    // feature test reflects what that user may do.
                    UserPrincipalities principalities = _userPrincipalityFactory.GetPrincipalities(x.Id);
                    // The lambda passed to Where cannot await, so the feature check is waited on
                    // synchronously for each candidate.
                    var access = _featureCheckManager.GetUserFeatureAccessAsync(principalities).GetAwaiter().GetResult();

                    return access.HasFeatures(Domain.Security.ASBenchStandardFeature.Favorites);

                });

            // Permission checks are awaited one user at a time, and matches are added in the order
            // the gateway users were returned.
            var finalUsers = new List<GatewayUser>();
            foreach (var baseUserFilteredUser in baseFilteredUsers)
            {
                UserPrincipalities userToShareWithPrincipalities = _userPrincipalityFactory.GetPrincipalities(baseUserFilteredUser.Id);
                // The permission is checked on the selection object with the given selectionId;
                // users without it are dropped.
                var folderAccess = await _objectAccessRepository.CheckPermissionAsync(userToShareWithPrincipalities, ObjectType.Selection, selectionId).ConfigureAwait(continueOnCapturedContext: false);
                if (folderAccess)
                {
                    finalUsers.Add(baseUserFilteredUser);
                }
            }

            // Empty when no user passes every test.
            return finalUsers;
        }
    }
}
