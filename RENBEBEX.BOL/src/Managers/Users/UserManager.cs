/*
 * Manages user accounts across the gateway and the per-database stores. Deleting a user walks each
 * database listed for that user and removes the user there through a repository built for that
 * database id, then clears database assignments, object access, feature access and finally the
 * membership account. Other members read users in a role together with their profile names, count
 * active admins, and read or update personal settings, each by passing through to one repository.
 * Every await uses ConfigureAwait(false), so continuations do not resume on a captured context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using IDatabaseRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.IDatabaseRepository;
using UserDetails = RENBEBEX.BOL.Domain.Users.UserDetails;

namespace RENBEBEX.BOL.Managers.Users
{
    public class UserManager : IUserManager
    {
        private readonly IDatabaseRepository _databaseRepository;
        /// <summary>
        /// Builds a users repository for a given database id; called once per database during
        /// deletion.
        /// </summary>
        private readonly Func<int, IUsersRepository> _dataUsersRepositoryFactory;
        private readonly IObjectAccessSaveManager _objectAccessSaveManager;
        /// <summary>
        /// Builds a profile from a user name; called once per user each time role members are
        /// enumerated.
        /// </summary>
        private readonly Func<string, IUserProfile> _userProfileFactory;
        private readonly IUserDatabaseRepository _userDatabaseRepository;
        private readonly IMembershipUserManager _membershipUserManager;
        private readonly IUserRepository _userRepository;
        private readonly ILegacyGatewayUserRepository _legacyGatewayUserRepository;
        private readonly IUserFeatureAccessManager _userFeatureAccessManager;
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;

        public UserManager(
            Func<string, IUserProfile> userProfileFactory,
            IUserRepository userRepository,
            IMembershipUserManager membershipUserManager,
            IUserDatabaseRepository userDatabaseRepository,
            IDatabaseRepository databaseRepository,
            IObjectAccessSaveManager objectAccessSaveManager,
            Func<int, IUsersRepository> dataUsersRepositoryFactory,
            ILegacyGatewayUserRepository legacyGatewayUserRepository,
            IUserFeatureAccessManager userFeatureAccessManager,
            IUserPersonalSettingsRepository userPersonalSettingsRepository)
        {
            _userProfileFactory = userProfileFactory;
            _userRepository = userRepository;
            _membershipUserManager = membershipUserManager;
            _userDatabaseRepository = userDatabaseRepository;
            _databaseRepository = databaseRepository;
            _objectAccessSaveManager = objectAccessSaveManager;
            _dataUsersRepositoryFactory = dataUsersRepositoryFactory;
            _legacyGatewayUserRepository = legacyGatewayUserRepository;
            _userFeatureAccessManager = userFeatureAccessManager;
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
        }


        public async Task<IEnumerable<UserDetails>> GetUsersInRoleAsync(Guid roleId)
        {
            var users = await _userRepository.GetUsersInRoleAsync(roleId).ConfigureAwait(false);
            // Select is deferred: profiles are built only when the caller enumerates the result,
            // and again on every further enumeration.
            return users.Select(x =>
            {
                var userProfile = _userProfileFactory(x.Name);

                return new UserDetails
                {
                    User = x,
                    Forename = userProfile.FirstName,
                    Surname = userProfile.Surname,
                    Role = roleId
                };
            });
        }

        /// <summary>
        /// Steps run one after another; if any throws, the later ones are skipped and the earlier
        /// deletions stay done. The per-database pass comes first and takes its list from
        /// ListDatabasesForUser, so moving it after UnassignAllAsync could change which databases
        /// are visited. The membership account goes last.
        /// </summary>
        public async Task DeleteUserAsync(UserPrincipalities userPrincipalities)
        {
            await DeleteUserFromUserTables(userPrincipalities).ConfigureAwait(false);
            await _userDatabaseRepository.UnassignAllAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);
            await _objectAccessSaveManager.DeleteAsync(Principality.User, userPrincipalities.GetUserId().ToString()).ConfigureAwait(false);
            await _userFeatureAccessManager.RevokeAllAsync(userPrincipalities).ConfigureAwait(false);
            await _membershipUserManager.Delete(userPrincipalities.GetUserId()).ConfigureAwait(false);
        }

        public int GetActiveAdminUserCount()
        {
            var adminUsers = _legacyGatewayUserRepository.GetActiveAdminUsers();
            // Count enumerates the repository result each time this is called.
            return adminUsers.Count();
        }

        private async Task DeleteUserFromUserTables(UserPrincipalities userPrincipalities)
        {
            // The Select is deferred and is enumerated by the loop below, keeping only database
            // ids.
            var databases = _databaseRepository.ListDatabasesForUser(userPrincipalities).Select(x => x.Id);
            var username = userPrincipalities.GetUser().UserName;
            // Databases are handled one at a time, and a user with no databases causes no calls.
            // The user id is resolved by user name separately in each database's repository before
            // that database's delete.
            foreach (var databaseId in databases)
            {
                var repo = _dataUsersRepositoryFactory(databaseId);
                var userId = await repo.GetUserIdAsync(username).ConfigureAwait(false);
                await repo.DeleteUserAsync(userId).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Both settings members hand the user id straight to the personal settings repository.
        /// </summary>
        public async Task<UserPersonalSettings> GetUserPersonalSettingsAsync(Guid userId)
        {
            return await _userPersonalSettingsRepository.GetAsync(userId).ConfigureAwait(false);
        }

        public async Task UpdateSiteAsync(Guid userId, string site)
        {
            await _userPersonalSettingsRepository.UpdateSiteAsync(userId, site).ConfigureAwait(false);
        }
    }

}
