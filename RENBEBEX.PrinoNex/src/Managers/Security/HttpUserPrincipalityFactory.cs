/*
 * Resolves the UserPrincipalities of a user given by the current HTTP identity, a username or a
 * user id. GetAsync loads the user's group ids and the role for each database the user can list,
 * and stores the global role under key -1. It also finds the user's record in the current data
 * database, creating it if needed. The public overloads are synchronous and block on GetAsync.
 * They return null when the user is not found, and the username overload also returns null for a
 * null or empty name.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Managers.Users;
using Microsoft.AspNetCore.Http;
using IUserGroupRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups.IUserGroupRepository;

namespace RENBEBEX.PrinoNex.Managers.Security
{
    /// <summary>
    /// HTTP security architecture
    /// The resolver of the user principalities
    /// </summary>
    public class HttpUserPrincipalityFactory : IUserPrincipalityFactory
    {
        private readonly UserManager _userManager;
        private readonly HttpContextAccessor _httpContextAccessor;
        private readonly IRoleChecker _roleChecker;
        private readonly IUserGroupRepository _userGroupRepository;
        private readonly IDataDatabaseRepository _dataDatabaseRepository;
        private readonly ISettings _settings;
        private readonly System.Func<int, IUsersRepository> _usersRepositoryFunc;
        private readonly System.Func<GatewayUser, CurrentDatabase> _funcCurrentDatabase;
        private readonly ISystemDatabaseRepository _systemDatabaseRepository;


        public HttpUserPrincipalityFactory(
            UserManager userManager,
            HttpContextAccessor httpContextAccessor,
            IRoleChecker roleChecker,
            IUserGroupRepository userGroupRepository,
            IDataDatabaseRepository dataDatabaseRepository,
            ISettings settings,
            System.Func<int, IUsersRepository> usersRepositoryFunc,
            System.Func<GatewayUser, CurrentDatabase> funcCurrentDatabase,
            ISystemDatabaseRepository systemDatabaseRepository)
        {
            _userManager = userManager;
            _httpContextAccessor = httpContextAccessor;
            _roleChecker = roleChecker;
            _userGroupRepository = userGroupRepository;
            _dataDatabaseRepository = dataDatabaseRepository;
            _settings = settings;
            _usersRepositoryFunc = usersRepositoryFunc;
            _funcCurrentDatabase = funcCurrentDatabase;
            _systemDatabaseRepository = systemDatabaseRepository;
        }


        /// <summary>
        /// Gets current user principality
        /// </summary>
        public UserPrincipalities GetPrincipalities()
        {
            // For a request without a named identity, Name is null, and the overload below then
            // returns null principalities.
            return GetPrincipalities(_httpContextAccessor.HttpContext.User.Identity.Name);
        }

        /// <summary>
        /// Gets current user principality by username
        /// </summary>
        public UserPrincipalities GetPrincipalities(string username)
        {
            UserPrincipalities principalities = null;
            // An empty or null name returns null without calling the user manager.
            if (!System.String.IsNullOrEmpty(username))
            {
                // GetAwaiter().GetResult() blocks the caller and rethrows the original exception
                // rather than an AggregateException.
                var user = _userManager.GetUserAsync(username).GetAwaiter().GetResult();
                principalities = GetAsync(user).GetAwaiter().GetResult();
            }

            return principalities;
        }

        /// <summary>
        /// Gets current user principality by userId
        /// </summary>
        public UserPrincipalities GetPrincipalities(System.Guid userId)
        {
            // This overload has no guard. An unknown id yields a null user, which GetAsync turns
            // into null.
            var user = _userManager.GetUserAsync(userId).GetAwaiter().GetResult();
            return GetAsync(user).GetAwaiter().GetResult();
        }

        private async System.Threading.Tasks.Task<UserPrincipalities> GetAsync(GatewayUser user)
        {
            if (user != null)
            {
                var userGroups = await _userGroupRepository.GetUserGroupGuidsForAsync(user.Id).ConfigureAwait(false);

                var databases = await _dataDatabaseRepository.ListDatabasesForUserAsync(user.Username).ConfigureAwait(false);
                // The dictionary maps each database id to the user's role there. Dictionary.Add
                // throws ArgumentException if a database id appears twice in the list.
                var databaseRoles = new System.Collections.Generic.Dictionary<int, UserRole>();
                foreach (var database in databases)
                {
                    var roleAt = await _roleChecker.GetRoleAtAsync(database.Id, user).ConfigureAwait(false);
                    databaseRoles.Add(database.Id, roleAt);
                }

                var globalRole = await _roleChecker.GetGlobalRoleAsync(user).ConfigureAwait(false);
                // Key -1 is reserved for the global role. A listed database with Id -1 would make
                // this Add throw.
                databaseRoles.Add(-1, globalRole);

                var currentDatabase = _funcCurrentDatabase.Invoke(user);
                // The id stays 0 when there is no current database or when the system repository
                // does not know it.
                int currentDataUserId = 0;
                if (currentDatabase != null)
                {
                    var db = _systemDatabaseRepository.GetDatabase(currentDatabase.Id);
                    if (db != null)
                    {
                        var usersRepository = _usersRepositoryFunc.Invoke(currentDatabase.Id);
                        // GetOrCreateUserAsync can insert a user row in the data database, so
                        // resolving principalities is not always read-only.
                        var userDatabase = await usersRepository.GetOrCreateUserAsync(user.Username).ConfigureAwait(false);
                        currentDataUserId = userDatabase.Id;
                    }
                }

                // The last argument is true exactly when the MP5LinkGUID setting has a value.
                return new UserPrincipalities(user, userGroups, databaseRoles, currentDataUserId, _settings.MP5LinkGUID.HasValue);
            }

            return null;
        }
    }
}
