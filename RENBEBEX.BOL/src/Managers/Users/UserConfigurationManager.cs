/*
 * Reads and sets a user's current and temporary selection ids, caching them in the short-term
 * cache service so later calls skip the repositories. On a cache miss it finds the user's current
 * database from personal settings, loads the user from that database's repository and caches the
 * relevant id. When the settings, the database id or the user is missing, nothing is cached and 0
 * is returned. Setting the current selection writes it to the database and then to the cache, and
 * SetCurrentDatabaseId clears the cached current selection so the next read reloads it.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;

namespace RENBEBEX.BOL.Managers.Users;
public class UserConfigurationManager : IUserConfigurationManager
{
    private readonly IShortTermCacheService _shortTermCacheService;
    private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
    /// <summary>
    /// Builds a users repository for a database id; the id is read from the user's personal
    /// settings on each use.
    /// </summary>
    private readonly Func<int, IUsersRepository> _usersRepositoryFactory;


    public UserConfigurationManager(IShortTermCacheService shortTermCacheService, IUsersRepository usersRepository, 
        IUserPersonalSettingsRepository userPersonalSettingsRepository, Func<int, IUsersRepository> usersRepositoryFactory)
    {
        _shortTermCacheService = shortTermCacheService;
        _userPersonalSettingsRepository = userPersonalSettingsRepository;
        _usersRepositoryFactory = usersRepositoryFactory;
    }

    public async Task<int> GetCurrentSelectionIdAsync(UserPrincipalities userPrincipalities)
    {
        if (!_shortTermCacheService.CurrentSelectionId.HasValue)
        {
            UserPersonalSettings? userPersonalSettings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            if (userPersonalSettings != null && userPersonalSettings.CurrentDatabaseId.HasValue)
            {
                // The user is looked up by desktop user id, and the value cached is the user's
                // CurrentWebSelectionID.
                DatabaseUser? user = await _usersRepositoryFactory.Invoke(userPersonalSettings.CurrentDatabaseId.Value).GetByIdAsync(userPrincipalities.GetDesktopUserId()).ConfigureAwait(false);
                if (user != null)
                {
                    _shortTermCacheService.CurrentSelectionId = user.CurrentWebSelectionID;
                }
            }
        }
        // A miss that found nothing leaves the cache empty, so 0 is returned and the next call
        // queries again.
        return _shortTermCacheService.CurrentSelectionId.GetValueOrDefault();
    }

    public async Task<int> GetTemporarySelectionIdAsync(UserPrincipalities userPrincipalities)
    {
        if (!_shortTermCacheService.TemporarySelectionId.HasValue)
        {
            // As in the current-selection path, missing settings or a missing user leave the
            // cache empty.
            UserPersonalSettings? userPersonalSettings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            if (userPersonalSettings != null && userPersonalSettings.CurrentDatabaseId.HasValue)
            {
                IUsersRepository userRepository = _usersRepositoryFactory.Invoke(userPersonalSettings.CurrentDatabaseId.Value);
                GatewayUser gatewayUser = userPrincipalities.GetUser();
                // Unlike the current-selection path, the user is found by gateway user name rather
                // than by desktop id.
                DatabaseUser? user = await userRepository.GetUserByNameAsync(gatewayUser.Username).ConfigureAwait(false);
                if (user != null && user.TempSelectionID.HasValue)
                {
                    _shortTermCacheService.TemporarySelectionId = user.TempSelectionID.Value;
                }
                else if (user != null)
                {
                    // When the user record has no TempSelectionID, the repository is asked for one
                    // by user id, and its result is cached.
                    _shortTermCacheService.TemporarySelectionId = await userRepository.GetTemporarySelectionIdAsync(user.Id).ConfigureAwait(false);
                }
            }
        }
        return _shortTermCacheService.TemporarySelectionId.GetValueOrDefault();
    }

    /// <summary>
    /// Clears only the cached current selection id, so the next GetCurrentSelectionIdAsync reloads
    /// it, possibly from another database. The temporary selection id stays cached.
    /// </summary>
    public void SetCurrentDatabaseId()
    {
        _shortTermCacheService.CurrentSelectionId = null;
    }

    public async Task SetCurrentSelectionIdAsync(UserPrincipalities userPrincipalities, int selectionId)
    {
        UserPersonalSettings userPersonalSettings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
        // The database comes from personal settings, as in the getters. The new id is stored in
        // the database first and cached only after that write finishes, so a failing write leaves
        // the previous cached value.
        await _usersRepositoryFactory.Invoke(userPersonalSettings.CurrentDatabaseId.Value).UpdateWebCurrentSelectionAsync(userPrincipalities.GetUpdateDesktopUserId(), selectionId).ConfigureAwait(false);
        _shortTermCacheService.CurrentSelectionId = selectionId;
    }
}
