/*
 * Forwards the creation, reading and updating of user personal settings straight to the
 * repository, returning its tasks without awaiting them.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;

namespace RENBEBEX.BOL.Managers.Users;

public class UserPersonalSettingsManager : RENBEBEX.BOL.Interfaces.Managers.Users.IUserPersonalSettingsManager
{
    private readonly RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users.IUserPersonalSettingsRepository _userPersonalSettingsRepository;

    public UserPersonalSettingsManager(RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users.IUserPersonalSettingsRepository userPersonalSettingsRepository)
    {
        _userPersonalSettingsRepository = userPersonalSettingsRepository;
    }

    /// <summary>
    /// Because this method is not async, an exception the repository throws before returning its
    /// task reaches the caller at once, rather than when the task is awaited.
    /// </summary>
    public System.Threading.Tasks.Task CreateAsync(System.Guid userId, RENBEBEX.DAL.Gateway.Entities.UpdateParameters updateParameters)
    {
        return _userPersonalSettingsRepository.CreateAsync(userId, updateParameters);
    }

    /// <summary>
    /// The settings are found through the given update parameters, so CreateAsync must have run for
    /// that user first.
    /// </summary>
    public System.Threading.Tasks.Task<UserPersonalSettings> GetAsync(RENBEBEX.DAL.Gateway.Entities.UpdateParameters updateParameters)
    {
        return _userPersonalSettingsRepository.GetAsync(updateParameters);
    }

    public System.Threading.Tasks.Task UpdateAsync(UserPersonalSettings profile, RENBEBEX.DAL.Gateway.Entities.UpdateParameters updateParameters)
    {
        return _userPersonalSettingsRepository.UpdateAsync(profile, updateParameters);
    }
}
