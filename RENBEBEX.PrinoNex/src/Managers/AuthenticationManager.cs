/*
 * Signs users in and out with ASP.NET Core Identity and then prepares per-user state. The web
 * sign-in checks the password and hands off to HandleLoggedInAsync, which clears the shared
 * settings object, sets the desktop user id and current database, and stamps the last login date.
 * SignInAsync reaches the same helper without any password check. The field sign-in also requires
 * the FieldWeb feature, fills the settings itself, records login activity and logs a sign-in
 * event. Sign-out clears the session, cookies and any super-user impersonation, and backdates the
 * user's last activity.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Localization;
using RENBEBEX.BOL.Domain.Authentication;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway.Entities.Identity;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using RENBEBEX.PrinoNex.Interfaces.Services;

namespace RENBEBEX.PrinoNex.Managers
{
    public class AuthenticationManager : IAuthenticationManager
    {
        private readonly SignInManager<AspNetUser> _signInManager;
        private readonly ISettings _settings;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IUserProfileManager _userProfileManager;
        private readonly IDataDatabaseRepository _dataDatabaseRepository;
        private readonly RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration.IAppSettings _appSettings;
        private readonly UserManager<AspNetUser> _identityUserManager;
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly ILoginActivityManager _loginActivityManager;
        private readonly ISessionService _sessionService;
        private readonly RENBEBEX.BOL.Interfaces.IImpersonateRepository _impersonateRepository;
        private readonly IUserManager   _userManager;

        public AuthenticationManager( 
            SignInManager<AspNetUser> signInManager,
            ISettings settings,
            IUserPrincipalityFactory userPrincipalityFactory,
            IUserProfileManager userProfileManager,
            IDataDatabaseRepository dataDatabaseRepository,
            RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration.IAppSettings appSettings,
            UserManager<AspNetUser> identityUserManager,
            IFeatureCheckManager featureCheckManager,
            ILoginActivityManager loginActivityManager,
            ISessionService sessionService,
            RENBEBEX.BOL.Interfaces.IImpersonateRepository impersonateRepository,
            IUserManager userManager)
        {
            _signInManager = signInManager;
            _settings = settings;
            _userPrincipalityFactory = userPrincipalityFactory;
            _userProfileManager = userProfileManager;
            _dataDatabaseRepository = dataDatabaseRepository;
            _appSettings = appSettings;
            _identityUserManager = identityUserManager;
            _featureCheckManager = featureCheckManager;
            _loginActivityManager = loginActivityManager;
            _sessionService = sessionService;
            _impersonateRepository = impersonateRepository;
            _userManager = userManager;
        }

        public async Task SignOutAsync(HttpContext context)
        {
            // Read at the very start, before the session is cleared and the cookies are deleted,
            // and used only at the end to stop an impersonation.
            var superUserImpersonationId = _sessionService.SuperUserImpersonationId;

            // Update the user in the AspNetUsers table that they have logged out.
            if (context.User != null && context.User.Identity != null && !String.IsNullOrEmpty(context.User.Identity.Name))
            {
                // The user is looked up before signing out because the principal's name is what
                // identifies the row. A null result skips the activity update, but the session is
                // still cleared and the sign-out still runs.
                AspNetUser user = await _identityUserManager.FindByNameAsync(context.User.Identity.Name)
                    .ConfigureAwait(false);

                // Clear the session on logout in order to clear settings.
                context.Session.Clear();

                // Signout the current user
                await _signInManager.SignOutAsync()
                    .ConfigureAwait(false);

                // Example: a sign-out at 10:00 stores 09:40 as the last activity date, putting the
                // user twenty minutes into the past.
                if (user != null)
                {
                    //force logout
                    user.LastActivityDate = DateTimeOffset.Now.AddMinutes(-20);
                    await _identityUserManager.UpdateAsync(user)
                        .ConfigureAwait(false);
                }
            }

            // Clear all cookies apart from the culture cookie on logout
            foreach (var cookie in context.Request.Cookies)
            {
                if (cookie.Key != CookieRequestCultureProvider.DefaultCookieName) //keep language option set
                {
                    // Deletion is written to the response only, so the request cookie collection
                    // being enumerated does not change. Only cookies the browser sent with this
                    // request are removed.
                    context.Response.Cookies.Delete(cookie.Key); //Remove all cookies
                }
            }

            // An id of zero counts as no impersonation, so the repository is called only for a
            // non-zero id.
            if (superUserImpersonationId.HasValue && superUserImpersonationId != 0)
            {
                await _impersonateRepository.StopImpersonatingUserAsync(superUserImpersonationId.Value)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Signs a user in by name, with no password check and a persistent cookie, then runs the
        /// same post-login setup as the web path. The returned Login is discarded.
        /// </summary>
        public async Task SignInAsync(string username)
        {
            AspNetUser user = await _identityUserManager.FindByNameAsync(username)
                .ConfigureAwait(false);

            await _signInManager.SignInAsync(user, true)
                .ConfigureAwait(false);

            var x = await HandleLoggedInAsync(username)
                .ConfigureAwait(false);
        }

        //For PrinoNex (not FieldWeb)
        public async Task<Login> SignIntoWebAsync(string username, string password)
        {
            // The cookie is not persistent here. Because lockoutOnFailure is true, each wrong
            // password counts towards the Identity lockout. A locked-out result and a bad-password
            // result both come back as a plain LoggedIn = false.
            var result = await _signInManager.PasswordSignInAsync(username, password, false, lockoutOnFailure: true)
                .ConfigureAwait(false);

            if (!result.Succeeded)
            {
                return new Login { LoggedIn = false };
            }

            var ret = await HandleLoggedInAsync(username)
                .ConfigureAwait(false);
            return ret;
        }

        //For FieldWeb (not PrinoNex)
        public async Task<Login> SignIntoFieldAsync(string username, string password)
        {
            // If no user at all holds the FieldWeb feature, every field sign-in is refused before
            // the password is checked.
            var userIds = _featureCheckManager.GetUserIdsAsync(FeatureCode.FieldWeb)
                .GetAwaiter()
                .GetResult();

            if (!userIds.Any())
            {
                return new Login { LoggedIn = false };
            }

            // Resolved up front so an unknown name fails before the password check runs, and so
            // the user's id is at hand for the returned Login and the sign-in event.
            AspNetUser user = await _identityUserManager.FindByNameAsync(username)
                .ConfigureAwait(false);

            if (user == null)
            {
                return new Login { LoggedIn = false };
            }

            // The cookie is issued here, before the feature check below. A user who fails that
            // check gets a failed Login and is signed out again.
            var result = await _signInManager.PasswordSignInAsync(user, password, false, lockoutOnFailure: true)
                .ConfigureAwait(false);

            if (!result.Succeeded)
            {
                return new Login { LoggedIn = false };
            }

            // The principalities feed both the feature check and the desktop user id set below.
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities(username);

            bool hasAccess = await _featureCheckManager.HasAccessAsync(userPrincipalities, new[] { FeatureCode.FieldWeb })
                .ConfigureAwait(false);

            if (!hasAccess)
            {
                await _signInManager.SignOutAsync()
                    .ConfigureAwait(false);
                return new Login { LoggedIn = false };
            }

            // Unlike HandleLoggedInAsync, this path neither clears the settings object nor
            // consults the user profile. The first listed database becomes current, and with no
            // databases CurrentDatabaseID keeps its earlier value.
            var databases = await _dataDatabaseRepository.ListDatabasesForUserAsync(username)
                .ConfigureAwait(false);
            var defaultDb = databases.FirstOrDefault();

            if (defaultDb != null)
            {
                _settings.CurrentDatabaseID = defaultDb.Id;
            }

            _settings.MP5UserID = userPrincipalities.GetDesktopUserId();

            // Activity recording and the sign-in event happen only after every check has passed,
            // so refused attempts are logged by neither.
            await _loginActivityManager.RecordAsync(username)
                .ConfigureAwait(false);

            //Login event log
            await _userManager.AddSignInAsync(user.Id)
                .ConfigureAwait(false);

            // UserId is filled only on this path; HandleLoggedInAsync leaves it unset.
            return new Login
            {
                UserName = user.UserName,
                LoggedIn = true,
                WinAuth = _appSettings.AuthenticationMode == AuthenticationMode.Windows,
                UserId = user.Id.ToString()
            };
        }

        /// <summary>
        /// Shared tail of the web and name-only sign-ins. It runs after the cookie is issued and
        /// resets the per-session settings for the new user.
        /// </summary>
        private async Task<Login> HandleLoggedInAsync(string username)
        {
            //setup legacy stuff.
            var princs = _userPrincipalityFactory.GetPrincipalities(username);

            // Cleared first so that values left by a previous user of the same settings object
            // don't carry over before the desktop id and database are set.
            _settings.Clear();
            _settings.MP5UserID = princs.GetDesktopUserId();

            var userProfile = await _userProfileManager.GetAsync(princs.GetUserId())
                .ConfigureAwait(false);

            // A database saved on the profile wins; otherwise the first database listed for the
            // user is used.
            if (userProfile.CurrentDatabaseId != null)
            {
                _settings.CurrentDatabaseID = userProfile.CurrentDatabaseId.Value;
            }
            else
            {
                var databases = await _dataDatabaseRepository.ListDatabasesForUserAsync(username)
                    .ConfigureAwait(false);
                var defaultDb = databases.FirstOrDefault();
                // With no databases, defaultDb is null and the id becomes -1. If the first listed
                // database has id 7, the id becomes 7.
                _settings.CurrentDatabaseID = Convert.ToInt32(defaultDb?.Id ?? -1);
            }

            //Update the user in the AspNetUsers table that the user has logged in.
            AspNetUser user = await _identityUserManager.FindByNameAsync(username)
                .ConfigureAwait(false);

            // The stored login time uses the server's local clock with its offset.
            user.LastLoginDate = DateTimeOffset.Now;
            await _identityUserManager.UpdateAsync(user)
                .ConfigureAwait(false);

            return new Login
            {
                UserName = username,
                LoggedIn = true,
                WinAuth = _appSettings.AuthenticationMode == AuthenticationMode.Windows
            };
        }
    }
}
