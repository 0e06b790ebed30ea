using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;

namespace RENBEBEX.BOL.Managers.Users
{
    /// <summary>
    /// Pass message through to repository
    /// </summary>
    public class UserProfileManager : IUserProfileManager
    {
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;

        public UserProfileManager(IUserPersonalSettingsRepository userPersonalSettingsRepository)
        {
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
        }

        /// <summary>
        /// Create profile for user in gateway
        /// </summary>
        public Task CreateAsync(Guid userId)
        {
            return _userPersonalSettingsRepository.CreateAsync(userId);
        }

        /// <summary>
        /// Get the user personal settings for a User
        /// </summary>
        public Task<UserPersonalSettings> GetAsync(Guid userId)
        {
            return _userPersonalSettingsRepository.GetAsync(userId);
        }

        /// <summary>
        /// The whole profile is handed to the repository as given, with no checks here.
        /// </summary>
        public Task UpdateAsync(UserPersonalSettings profile)
        {
            return _userPersonalSettingsRepository.UpdateAsync(profile);
        }
    }
}
