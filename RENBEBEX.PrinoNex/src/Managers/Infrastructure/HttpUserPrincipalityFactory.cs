/*
 * Builds a UserPrincipalities snapshot for a gateway user, who is found by the signed-in HTTP
 * identity name, by an explicit username or by a user id. The public methods block on the async
 * user lookup and then on GetAsync. GetAsync gathers the user's group guids, a role for each
 * listed database plus a global role, and the current database. When the session is impersonating,
 * a fixed support account stands in for the user when choosing the current database, for the
 * gateway id and, if the data database returns it, for the update id. An unknown user gives a null
 * result.
 */
namespace RENBEBEX.PrinoNex.Managers.Infrastructure
{
    using RENBEBEX.BOL.Domain.Databases;
    using RENBEBEX.BOL.Domain.Security;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.BOL.Interfaces.Managers.Security;
    using RENBEBEX.BOL.Interfaces.Managers.Users;
    using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
    using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
    using RENBEBEX.BOL.Interfaces.Services.Security;
    using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
    using RENBEBEX.PrinoNex.Managers.Users;
    using Microsoft.AspNetCore.Http;
    using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;
    using IUserGroupRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups.IUserGroupRepository;

    /// <summary>
    /// Factory to create the UserPrincipalities from an HTTP context.
    /// </summary>
    public class HttpUserPrincipalityFactory : IUserPrincipalityFactory
    {
        private readonly UserManager _userManager;
        private readonly HttpContextAccessor _httpContextAccessor;
        private readonly IRoleChecker _roleChecker;
        private readonly IUserGroupRepository _userGroupRepository;
        private readonly IDataDatabaseRepository _dataDatabaseRepository;
        private readonly ISettings _settings;
        /// <summary>
        /// Resolves the current database for a given gateway user; the impersonation branch calls
        /// it with the support account instead of the real user.
        /// </summary>
        private readonly Func<GatewayUser, CurrentDatabase> _funcCurrentDatabase;
        private readonly ISystemDatabaseRepository _systemDatabaseRepository;
        private readonly IDatabaseUserManager _databaseUserManager;
        private readonly ISessionService _sessionService;

        public HttpUserPrincipalityFactory(
            UserManager userManager,
            HttpContextAccessor httpContextAccessor,
            IRoleChecker roleChecker,
            IUserGroupRepository userGroupRepository,
            IDataDatabaseRepository dataDatabaseRepository,
            ISettings settings,
            Func<GatewayUser, CurrentDatabase> funcCurrentDatabase,
            ISystemDatabaseRepository systemDatabaseRepository,
            IDatabaseUserManager databaseUserManager,
            ISessionService sessionService) 
        {
            _userManager = userManager;
            _httpContextAccessor = httpContextAccessor;
            _roleChecker = roleChecker;
            _userGroupRepository = userGroupRepository;
            _dataDatabaseRepository = dataDatabaseRepository;
            _settings = settings;
            _funcCurrentDatabase = funcCurrentDatabase;
            _systemDatabaseRepository = systemDatabaseRepository;
            _databaseUserManager = databaseUserManager;
            _sessionService = sessionService;
        }

        public UserPrincipalities GetPrincipalities()
        {
            // Takes the name of the signed-in identity of the current request, so an identity with
            // no name ends up with the string overload's null result.
            return GetPrincipalities(_httpContextAccessor.HttpContext.User.Identity.Name);
        }

        /// <inheritdoc />
        public UserPrincipalities GetPrincipalities(string username)
        {
            UserPrincipalities result = null;
            // A null or empty name skips every lookup and returns null instead of querying for a
            // user.
            if (!string.IsNullOrEmpty(username))
            {
                // Blocks on the async lookup; the awaits inside GetAsync use
                // ConfigureAwait(false), so their continuations do not need the context of the
                // thread waiting here.
                var user = _userManager.GetUserAsync(username).GetAwaiter().GetResult();

                result = GetAsync(user).GetAwaiter().GetResult();
            }

            return result;
        }

        /// <inheritdoc />
        public UserPrincipalities GetPrincipalities(Guid userId)
        {
            // There is no input guard here; an id with no matching user gives a null user, and
            // GetAsync then returns null.
            var user = _userManager.GetUserAsync(userId).GetAwaiter().GetResult();

            return GetAsync(user).GetAwaiter().GetResult();
        }

        private async Task<UserPrincipalities> GetAsync(GatewayUser user)
        {
            if (user !=  null)
            {
                var userGroups = await _userGroupRepository.GetUserGroupGuidsForAsync(user.Id).ConfigureAwait(false);
                var databases = await _dataDatabaseRepository.ListDatabasesForUserAsync(user.Id).ConfigureAwait(false);
                // Keys are the keys from the user's database list, and the global role is added
                // under -1 afterwards, so one map holds both per-database roles and the overall
                // role. E.g. databases 4 and 7 give keys 4, 7 and -1.
                var databaseRoles = new Dictionary<int, UserRole>();
                foreach (var database in databases)
                {
                    var userRole = await _roleChecker.GetRoleAtAsync(database.Key, user).ConfigureAwait(false);

                    databaseRoles.Add(database.Key, userRole);
                }

                var globalUserRole = await _roleChecker.GetGlobalRoleAsync(user).ConfigureAwait(false);
                databaseRoles.Add(-1, globalUserRole);

                GatewayUser supportUser = null;
                CurrentDatabase currentDatabase;
                // Impersonation is read from the session alone, and the support account is then
                // loaded by its fixed username.
                if (_sessionService.SuperUserImpersonationId.HasValue)
                {
                    supportUser = await _userManager.GetUserAsync("MonitorPro Support").ConfigureAwait(false);

                    currentDatabase = _funcCurrentDatabase(supportUser);
                }
                else
                {
                   currentDatabase = _funcCurrentDatabase(user);
                }

                // Both ids stay 0 when no current database is resolved or the system repository
                // returns nothing for its id.
                var dataUserId = 0;
                var dataUpdateId = 0;
                if (currentDatabase != null)
                {
                    var database = _systemDatabaseRepository.GetDatabase(currentDatabase.Id);
                    if (database != null)
                    {
                        // The data-database record is fetched or created for the real user's
                        // username, even while impersonating.
                        var databaseUser = await _databaseUserManager.GetOrCreateUserAsync(user.Username, currentDatabase.Id).ConfigureAwait(false);
                        dataUserId = databaseUser.Id;
                        dataUpdateId = databaseUser.Id;    // Assume update user is same as user
                        if (_sessionService.SuperUserImpersonationId.HasValue)
                        {
                            // Retrieve the SuperUser id
                            var superUser = await _databaseUserManager.GetOrCreateUserAsync("MonitorPro Support", currentDatabase.Id).ConfigureAwait(false);
                            // If no support record comes back, the update id stays the real user's
                            // data id.
                            if (superUser != null)
                            {
                                dataUpdateId = superUser.Id;
                            }
                        }
                    }
                }

                var gatewayUserId = user.Id;
                // supportUser is only set in the impersonation branch, so otherwise the gateway id
                // is the user's own id.
                if (supportUser != null) 
                {
                    gatewayUserId = supportUser.Id;  // Replace updates with support id
                }

                // Only whether MP5LinkGUID holds a value is passed on; the value itself is not
                // used here.
                return new UserPrincipalities(user, userGroups, databaseRoles, dataUserId, _settings.MP5LinkGUID.HasValue, gatewayUserId, dataUpdateId);
            }

            return null;
        }
    }
}
