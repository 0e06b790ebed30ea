/*
 * Handles form sign-in and the sign-in page. GET redirects an authenticated user home, but first
 * sends a user with no single sign-on sign-in to /signout when SSO is on and the query has no
 * "superuser". POST trims the name and handles the _SUPERUSER account by refreshing it and
 * formatting the typed password. With SSO on it throws for any other name; otherwise the user must
 * exist, be active, have features or admin and not be locked out, and only then is the password
 * checked. Success writes a login-token cookie, saves it, fills a missing culture, records the
 * login and redirects; each failure redisplays a view model rebuilt by LoadViewModelAsync.
 */
using System;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Enums.Security;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using RENBEBEX.PrinoNex.Models.ViewModels.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.PrinoNex.Interfaces.Services.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Domain.Enums.Activity;

namespace RENBEBEX.PrinoNex.Controllers.Security
{
    [AllowAnonymous]
    [Route("signin")]
    public class SignInController : Controller
    {
        private readonly IAppSettings _appSettings;
        private readonly ISiteLogoManager _siteLogoManager;
        private readonly IAuthenticationManager _authenticationManager;
        private readonly IWebHostEnvironment _webHostEnvironment;
        private readonly ISuperuserAccountManagement _superuserAccountManagement;
        private readonly ILoginRedirectService _loginRedirectService;
        private readonly ILoginActivityManager _loginActivityManager;
        private readonly IVersionService _versionService;
        private readonly IUserManager _userManager;
        private readonly ITranslationService _translationService;
        private readonly IImpersonateRepository _impersonateRepository;
        private readonly ILanguageManager _languageManager;
        private readonly IRoleChecker _roleChecker;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly ISingleSignOnManager _singleSignOnManager;
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;

        public SignInController(IAppSettings appSettings, ISiteLogoManager siteLogoManager, IAuthenticationManager authenticationManager, IWebHostEnvironment webHostEnvironment, ISuperuserAccountManagement superuserAccountManagement, ILoginRedirectService loginRedirectService, ILoginActivityManager loginActivityManager, IVersionService versionService, IUserManager userManager, ITranslationService translationService, IImpersonateRepository impersonateRepository, ILanguageManager languageManager, IRoleChecker roleChecker, IUserPrincipalityFactory userPrincipalityFactory, IFeatureCheckManager featureCheckManager, ISingleSignOnManager singleSignOnManager, IUserPersonalSettingsRepository userPersonalSettingsRepository)
        {
            _appSettings = appSettings;
            _siteLogoManager = siteLogoManager;
            _authenticationManager = authenticationManager;
            _webHostEnvironment = webHostEnvironment;
            _superuserAccountManagement = superuserAccountManagement;
            _loginRedirectService = loginRedirectService;
            _loginActivityManager = loginActivityManager;
            _versionService = versionService;
            _userManager = userManager;
            _translationService = translationService;
            _impersonateRepository = impersonateRepository;
            _languageManager = languageManager;
            _roleChecker = roleChecker;
            _userPrincipalityFactory = userPrincipalityFactory;
            _featureCheckManager = featureCheckManager;
            _singleSignOnManager = singleSignOnManager;
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
        }

        /// <summary>
        /// Response caching is off so the page is never served from a cache after the sign-in state
        /// changes.
        /// </summary>
        [HttpGet("")]
        [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true, Duration = 0)]
        public async System.Threading.Tasks.Task<IActionResult> IndexAsync([FromQuery] bool? multiple, [FromQuery] bool? xsrf)
        {
            if (HttpContext.User != null && HttpContext.User.Identity.IsAuthenticated)
            {
                if (_appSettings.EnableSSO)
                {
                    // Any query string containing "superuser", such as "?superuser=1", skips the
                    // SSO check below.
                    if (!Request.QueryString.Value.Contains("superuser"))
                    {
                        // Validate that the user is currently signed in with SSO. Force a logout otherwise
                        var principalities = _userPrincipalityFactory.GetPrincipalities(HttpContext.User.Identity.Name);
                        // Reads the sign-in state that the SAML ACS action sets through the single
                        // sign-on manager.
                        var isSigned = await _singleSignOnManager.IsSignedInAsync(principalities).ConfigureAwait(false);
                        if (!isSigned)
                        {
                            // Without that state the user goes to SignOutController, which ends
                            // the local sign-in.
                            return new RedirectResult("/signout");
                        }
                    }
                }
                var redirectUrl = "~/Redirect/homepage";
                return new RedirectResult(redirectUrl);
            }

            var viewModel = await LoadViewModelAsync().ConfigureAwait(false);
            // Absent query flags default to false, so no multiple-sign-in or XSRF message is
            // shown.
            viewModel.ShowMultipleSignIns = multiple.GetValueOrDefault();
            viewModel.ShowXsrfError = xsrf.GetValueOrDefault();
            return View("IndexAsync", viewModel);
        }

        [HttpPost("")]
        public async System.Threading.Tasks.Task<IActionResult> IndexAsync(SignInViewModel model)
        {
            if (model is null)
            {
                throw new ArgumentException("Model cannot be null");
            }

            if (!ModelState.IsValid)
            {
                // The model is rebuilt from scratch, so the posted values are not sent back;
                // ModelState still carries the validation errors.
                model = await LoadViewModelAsync().ConfigureAwait(false);
                return View("IndexAsync", model);
            }

            model.Username = model.Username.Trim();

            // Case-insensitive match, so "_superuser" and "_SuperUser" both take this branch.
            if (model.Username.ToUpperInvariant() == "_SUPERUSER")
            {
                // The superuser account is refreshed with today's password before the typed
                // password is formatted; the formatted value then goes through the normal password
                // check below.
                var principalities = _userPrincipalityFactory.GetPrincipalities("MonitorPro");
                await _superuserAccountManagement.UpdateSuperuserAccountWithTodaysPasswordAsync(principalities).ConfigureAwait(false);
                model.Password = _superuserAccountManagement.FormatPassword(model.Password);
            }

            // In SSO mode only _SUPERUSER may use the form; any other name throws instead of
            // showing a form error.
            if (_appSettings.EnableSSO && model.Username.ToUpperInvariant() != "_SUPERUSER")
            {
                throw new ArgumentException("Invalid login in SSO mode");
            }

            var user = await _userManager.GetUserAsync(model.Username).ConfigureAwait(false);
            // Unknown and deactivated users get the same LoginError message that a wrong password
            // gets.
            if (user is null || user.Deactivated)
            {
                model = await LoadViewModelAsync().ConfigureAwait(false);
                ModelState.AddModelError("", _translationService.GetTranslation("LoginError"));
                return View("IndexAsync", model);
            }

            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities(user.Username);
            var userFeatureAccess = await _featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).ConfigureAwait(false);
            // Feature access is checked against the passthrough form of the user's principalities.
            var hasFeatureAccess = userFeatureAccess.HasFeatures(userPrincipalities.FromPassthrough());

            if (!hasFeatureAccess && !_roleChecker.HasAdmin(userPrincipalities))
            {
                model = await LoadViewModelAsync().ConfigureAwait(false);
                ModelState.AddModelError("", _translationService.GetTranslation("NoFeaturesAllowed"));
                return View("IndexAsync", model);
            }

            // Lockout is checked before the password, so a locked-out user never reaches
            // SignIntoWebAsync.
            if (user.IsLockedOut)
            {
                model = await LoadViewModelAsync().ConfigureAwait(false);
                ModelState.AddModelError("", _translationService.GetTranslation("UserLockedOut"));
                return View("IndexAsync", model);
            }

            // The password is verified only here, after every account check has passed.
            var login = await _authenticationManager.SignIntoWebAsync(model.Username, model.Password).ConfigureAwait(false);
            if (!login.LoggedIn)
            {
                model = await LoadViewModelAsync().ConfigureAwait(false);
                ModelState.AddModelError("", _translationService.GetTranslation("LoginError"));
                return View("IndexAsync", model);
            }

            // The token is written to the cookie and saved only after the password check, so a
            // failed login leaves the stored token as it was.
            user.UniqueLoginGUID = Guid.NewGuid();
            // The cookie options match the SAML ACS action: one day, HttpOnly, SameSite=Strict,
            // Secure only when EnableSSL is set.
            Response.Cookies.Append("LOGIN-TOKEN", $"{user.UniqueLoginGUID}", new CookieOptions()
            {
                HttpOnly = true,
                Expires = DateTimeOffset.Now.AddDays(1),
                IsEssential = true,
                Secure = _appSettings.EnableSSL,
                SameSite = SameSiteMode.Strict,
            });

            await _userManager.UpdateAsync(user).ConfigureAwait(false);

            // AddSignInAsync runs after the token is saved.
            await _userManager.AddSignInAsync(user.Id).ConfigureAwait(false);

            var userSettings = await _userPersonalSettingsRepository.GetAsync(new UpdateParameters { UserId = user.Id }).ConfigureAwait(false);
            // Existing settings with no culture take the request thread's culture, for example
            // "en-GB"; missing settings or a culture already set are left alone.
            if (userSettings is not null && userSettings.Culture is null)
            {
                userSettings.Culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
                await _userPersonalSettingsRepository.UpdateAsync(userSettings, new UpdateParameters { UserId = user.Id }).ConfigureAwait(false);
            }

            // Takes the ReturnUrl query value, or the default value when the key is absent, and
            // lets the redirect service resolve it with the user's principalities.
            var redirect = Request.Query.FirstOrDefault(x => x.Key == "ReturnUrl").Value;
            var resolvedRedirect = _loginRedirectService.ResolveRedirection(redirect, userPrincipalities);
            // The login is recorded after resolution because the decision depends on the final
            // target.
            await RecordUserLoginAsync(user, resolvedRedirect).ConfigureAwait(false);

            // An empty resolved URL falls back to "/Redirect/homepage".
            var redirectUrl = resolvedRedirect.Length > 0 ? resolvedRedirect : "/Redirect/homepage";
            return new RedirectResult(redirectUrl);
        }

        /// <summary>
        /// Records a web login unless the target is exactly "~/field/index.html"; any other
        /// spelling of that path is still recorded.
        /// </summary>
        private async System.Threading.Tasks.Task RecordUserLoginAsync(GatewayUser user, string redirectUrl)
        {
            // If redirectUrl is leading to Field we don't need to create a LoginActivity for users
            if (redirectUrl != "~/field/index.html")
            {
                await _loginActivityManager.RecordAsync(user.Username, ActivityType.LoggedInWeb).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// True when at least one user id is returned for the MPFieldFile feature code.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> IsFieldFeatureActivatedAsync()
        {
            var userIds = await _featureCheckManager.GetUserIdsAsync(FeatureCode.MPFieldFile).ConfigureAwait(false);
            return userIds.Any();
        }

        /// <summary>
        /// Builds a fresh page model with selectable languages, the logo, the current culture,
        /// product version and debug flag. IsSSOEnabled is false whenever the query contains
        /// "superuser", even with EnableSSO set.
        /// </summary>
        private async System.Threading.Tasks.Task<SignInViewModel> LoadViewModelAsync()
        {
            var languages = await _languageManager.GetSelectableLanguagesAsync().ConfigureAwait(false);
            var languagesList = languages.ToList();

            var ignoreSSO = Request.QueryString.Value.Contains("superuser");

            return new SignInViewModel
            {
                LogoEmbeddedImage = await GetLogoEmbeddedImageAsync().ConfigureAwait(false),
                IsDebug = _webHostEnvironment.IsDevelopment(),
                Languages = languagesList,
                SelectedLanguage = System.Threading.Thread.CurrentThread.CurrentCulture.Name,
                FieldActivated = await IsFieldFeatureActivatedAsync().ConfigureAwait(false),
                ProductVersion = _versionService.GetProductVersion(),
                IsSSOEnabled = !ignoreSSO && _appSettings.EnableSSO,
            };
        }

        /// <summary>
        /// Returns a data URI such as "data:image/png;base64,&lt;content&gt;", or null when there
        /// is no logo or its content is empty.
        /// </summary>
        private async System.Threading.Tasks.Task<string> GetLogoEmbeddedImageAsync()
        {
            var logo = await _siteLogoManager.GetAsync(true).ConfigureAwait(false);
            return logo is null || string.IsNullOrEmpty(logo.Content) ? null : $"data:{logo.MimeType};base64,{logo.Content}";
        }
    }
}
