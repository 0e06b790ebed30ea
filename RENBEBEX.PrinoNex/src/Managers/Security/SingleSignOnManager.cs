using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.DI;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;

namespace RENBEBEX.PrinoNex.Managers.Security
{
    /// <summary>
    /// Tracks single sign-on validity through the IsSSOValid flag in user personal settings. When
    /// SSO is disabled every check passes and sign-in and sign-out write nothing.
    /// </summary>
    public class SingleSignOnManager : ISingleSignOnManager
    {
        private readonly IAppSettings _appSettings;
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
        private readonly IUserManager _userManager;
        private readonly ISessionService _sessionService;

        public SingleSignOnManager(IAppSettings appSettings, IUserPersonalSettingsRepository userPersonalSettingsRepository, IUserManager userManager, ISessionService sessionService)
        {
            _appSettings = appSettings;
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
            _userManager = userManager;
            _sessionService = sessionService;
        }

        /// <summary>
        /// Whether the user is signed into the system.
        /// </summary>
        /// <param name="userPrincipalities">A collection of user principalities.</param>
        public async Task<bool> IsSignedInAsync(UserPrincipalities userPrincipalities)
        {
            // Defaults to true, so a null principal, a passthrough principal, or SSO being off all
            // count as signed in.
            var isValid = true;

            if (userPrincipalities is not null && !userPrincipalities.FromPassthrough() && _appSettings.EnableSSO)
            {
                var username = userPrincipalities.GetUser().Username;

                // The super user account and an active impersonation session bypass the stored
                // flag; the name match ignores case.
                if (username.ToUpperInvariant() == "_SUPERUSER" || _sessionService.SuperUserImpersonationId is not null)
                    isValid = true;
                else
                {
                    // Here null settings would throw, since the result is dereferenced without a
                    // check.
                    var userPersonalSettings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
                    isValid = userPersonalSettings.IsSSOValid;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Signs the user into MasterPlan. Rests SSOValidator to True.
        /// </summary>
        /// <param name="userId">The GUID of the user being signed in.</param>
        public async Task SignInAsync(Guid userId)
        {
            if (_appSettings.EnableSSO)
            {
                // Read-modify-write: the whole settings record is loaded, the flag is changed, and
                // the record is written back, so a concurrent update between the two calls can be
                // overwritten.
                var userPersonalSettings = await _userPersonalSettingsRepository.GetAsync(new UpdateParameters
                {
                    UserId = userId
                }).ConfigureAwait(false);
                userPersonalSettings.IsSSOValid = true;
                await _userPersonalSettingsRepository.UpdateAsync(userPersonalSettings, new UpdateParameters
                {
                    UserId = userId
                }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Signs the current user out of MasterPlan. Sets SSOValidator to False.
        /// </summary>
        /// <param name="userPrincipalities">A collection of user principalities.</param>
        public async Task SignOutAsync(UserPrincipalities userPrincipalities)
        {
            // Passthrough principals are never signed out, which matches IsSignedInAsync ignoring
            // them.
            if (userPrincipalities is not null && !userPrincipalities.FromPassthrough())
                await SignOutAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);
        }

        /// <summary>
        /// Signs the current user out of MasterPlan. Sets SSOValidator to False.
        /// </summary>
        /// <param name="userId">The GUID of the user being signed out.</param>
        [SingleCallMethod]
        public async Task SignOutAsync(Guid userId)
        {
            if (_appSettings.EnableSSO)
            {
                var userPersonalSettings = await _userPersonalSettingsRepository.GetAsync(new UpdateParameters
                {
                    UserId = userId
                }).ConfigureAwait(false);
                userPersonalSettings.IsSSOValid = false;
                await _userPersonalSettingsRepository.UpdateAsync(userPersonalSettings, new UpdateParameters
                {
                    UserId = userId
                }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Determines whether the user exists on master database.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns>A boolean indicating whether the user exists.</returns>
        public async Task<bool> DoesUserExistAsync(string username)
        {
            // With SSO off every username is reported as existing, without a lookup.
            var isValid = true;

            if (_appSettings.EnableSSO)
            {
                var user = await _userManager.GetUserAsync(username).ConfigureAwait(false);
                isValid = user is not null;
            }

            return isValid;
        }
    }
}
