/*
 * Runs SAML 2.0 single sign-on through the ITfoxtec library. The login action sends the browser to
 * the identity provider with a redirect-binding AuthnRequest and puts the return URL in relay
 * state. The ACS action reads the posted response, opens a local SAML session and looks up the
 * application user by the session's name. A known user who passes ValidateUserAsync is signed in,
 * gets a fresh login-token cookie and a recorded login, and is redirected. Unknown or rejected
 * users are signed out and sent to an error page. Logout tells the single sign-on manager to sign
 * the user out and deletes the local session.
 */
using System;
using System.Security.Authentication;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using Microsoft.Extensions.Options;
using RENBEBEX.PrinoNex.Interfaces.Services.Users;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;

using ITfoxtec.Identity.Saml2;
using ITfoxtec.Identity.Saml2.MvcCore;
using ITfoxtec.Identity.Saml2.Schemas;
using RENBEBEX.PrinoNex.Infrastructure.Security;

namespace RENBEBEX.PrinoNex.Controllers.Security
{
    [AllowAnonymous]
    [Route("Saml")]
    public class SamlController : Controller
    {
        /// <summary>
        /// Relay-state key written by SignIn and read back in the ACS action; both sides must use
        /// the same key or the return URL is lost.
        /// </summary>
        private const string _relayStateReturnUrl = "ReturnUrl";

        private readonly ISingleSignOnManager _singleSignOnManager;
        private readonly IUserManager _userManager;
        private readonly IAuthenticationManager _authenticationManager;
        private readonly ILoginActivityManager _loginActivityManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IRoleChecker _roleChecker;
        private readonly ILoginRedirectService _loginRedirectService;
        private readonly IAppSettings _appSettings;
        /// <summary>
        /// SAML settings shared by every AuthnRequest, AuthnResponse and LogoutRequest built in
        /// this controller.
        /// </summary>
        private readonly IOptions<Saml2Configuration> _configAccessor;

        public SamlController(IOptions<Saml2Configuration> configAccessor, ISingleSignOnManager singleSignOnManager, IUserManager userManager, IAuthenticationManager authenticationManager, ILoginActivityManager loginActivityManager, IUserPrincipalityFactory userPrincipalityFactory, IFeatureCheckManager featureCheckManager, IRoleChecker roleChecker, ILoginRedirectService loginRedirectService, IAppSettings appSettings)
        {
            _singleSignOnManager = singleSignOnManager;
            _userManager = userManager;
            _authenticationManager = authenticationManager;
            _loginActivityManager = loginActivityManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _featureCheckManager = featureCheckManager;
            _roleChecker = roleChecker;
            _loginRedirectService = loginRedirectService;
            _appSettings = appSettings;
            _configAccessor = configAccessor;
        }

        [HttpGet("login")]
        public IActionResult SignIn(string returnUrl = null)
        {
            var binding = new Saml2RedirectBinding();
            // Without a returnUrl the relay state carries "~/Redirect/homepage", so the ACS action
            // always has a target to resolve.
            binding.SetRelayStateQuery(new System.Collections.Generic.Dictionary<string, string> { { _relayStateReturnUrl, returnUrl ?? Url.Content("~/Redirect/homepage") } });
            // Bind encodes the AuthnRequest into the identity provider's URL, and ToActionResult
            // turns it into the browser redirect.
            return binding.Bind(new Saml2AuthnRequest(this._configAccessor.Value)).ToActionResult();
        }

        [HttpPost("Acs")]
        [IgnoreAntiforgeryToken]
        public async System.Threading.Tasks.Task<IActionResult> AssertionConsumerServiceAsync()
        {
            var binding = new Saml2PostBinding();
            var saml2AuthnResponse = new Saml2AuthnResponse(this._configAccessor.Value);

            // The status is read first, so a non-success response throws AuthenticationException
            // before the response is unbound or any session is created.
            binding.ReadSamlResponse(this.Request.ToGenericHttpRequest(), saml2AuthnResponse);
            if (saml2AuthnResponse.Status != Saml2StatusCodes.Success)
            {
                throw new AuthenticationException($"SAML Response status: {saml2AuthnResponse.Status}");
            }
            // A setting of 20 gives a 20-minute SAML session in CreateSession.
            var timeOut = _appSettings.SessionTimeoutInMinutes;
            var sessionTimeOut = TimeSpan.FromMinutes(timeOut);

            binding.Unbind(this.Request.ToGenericHttpRequest(), saml2AuthnResponse);
            // CreateSession signs in a local session from the validated response, with claims
            // passed through ClaimsTransform.Transform; the resulting name is the key for the user
            // lookup.
            var principal = await saml2AuthnResponse.CreateSession(this.HttpContext, sessionTimeOut, claimsTransform: (claimsPrincipal) => ClaimsTransform.Transform(claimsPrincipal)).ConfigureAwait(false);
            var user = await _userManager.GetUserAsync(principal.Identity.Name).ConfigureAwait(false);
            if (user is not null)
            {
                // A null result means the user passed; anything else is the redirect to return.
                var validateResult = await ValidateUserAsync(user).ConfigureAwait(false);
                if (validateResult == null)
                {
                    // Signs in through the authentication manager and marks the user signed in
                    // with the single sign-on manager, whose state the sign-in page checks when
                    // SSO is enabled.
                    await _authenticationManager.SignInAsync(user.Username).ConfigureAwait(false);
                    await _singleSignOnManager.SignInAsync(user.Id).ConfigureAwait(false);

                    // The new GUID goes into a one-day, HttpOnly, SameSite=Strict cookie, Secure
                    // only when EnableSSL is set, and UpdateAsync below stores the same value on
                    // the user.
                    user.UniqueLoginGUID = Guid.NewGuid();
                    Response.Cookies.Append("LOGIN-TOKEN", user.UniqueLoginGUID.ToString(), new CookieOptions()
                    {
                        IsEssential = true,
                        Secure = _appSettings.EnableSSL,
                        HttpOnly = true,
                        Expires = DateTimeOffset.Now.AddDays(1),
                        SameSite = SameSiteMode.Strict,
                    });

                    await _userManager.UpdateAsync(user).ConfigureAwait(false);
                    await _loginActivityManager.RecordAsync(user.Username, BOL.Domain.Enums.Activity.ActivityType.LoggedInWeb).ConfigureAwait(false);
                    await _userManager.AddSignInAsync(user.Id).ConfigureAwait(false);

                    var relayState = binding.GetRelayStateQuery();
                    // Relay state missing the key falls back to the homepage path.
                    var returnUrl = relayState.ContainsKey(_relayStateReturnUrl) ? relayState[_relayStateReturnUrl] : Url.Content("~/Redirect/homepage");
                    var principalities = _userPrincipalityFactory.GetPrincipalities(user.Username);
                    // The redirect service may replace the requested URL depending on the user's
                    // principalities.
                    returnUrl = _loginRedirectService.ResolveRedirection(returnUrl, principalities);

                    return Redirect(returnUrl);
                }

                // A rejected user loses the local sign-in before receiving the NoAccess redirect
                // from ValidateUserAsync.
                await _authenticationManager.SignOutAsync(HttpContext).ConfigureAwait(false);
                return validateResult;
            }

            // The ACS post carries no SAML cookie yet, so the session CreateSession started is ended
            // through its own scheme.
            await HttpContext.SignOutAsync("saml2").ConfigureAwait(false);
            return Redirect("~/UserUnknown");
        }

        [HttpPost("Logout")]
        public async System.Threading.Tasks.Task<IActionResult> LogoutAsync()
        {
            // Anonymous callers go straight to the sign-in page without touching SSO state or the
            // SAML session.
            if (!User.Identity.IsAuthenticated)
                return Redirect(Url.Content("~/SignIn"));

            var user = await _userManager.GetUserAsync(User.Identity.Name).ConfigureAwait(false);
            // If the name no longer matches a stored user, the single sign-on manager is skipped,
            // but the local SAML session below is still deleted.
            if (user is not null)
            {
                await _singleSignOnManager.SignOutAsync(user.Id).ConfigureAwait(false);
            }
            var binding = new Saml2PostBinding();

            // DeleteSession ends the local SAML session; the browser is then redirected to
            // ~/SignIn.
            var saml2LogoutRequest = await new Saml2LogoutRequest(_configAccessor.Value, User).DeleteSession(HttpContext)
                .ConfigureAwait(false);

            return Redirect("~/SignIn");
        }

        /// <summary>
        /// Returns null when the user may sign in, otherwise a redirect to ~/NoAccess. Access needs
        /// features or the admin role, and the user must be neither locked out nor deactivated. All
        /// three failures lead to the same page.
        /// </summary>
        private async System.Threading.Tasks.Task<IActionResult> ValidateUserAsync(BOL.Domain.Users.GatewayUser user)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities(user.Username);
            var userFeatureAccess = await _featureCheckManager.GetUserFeatureAccessAsync(principalities).ConfigureAwait(false);
            var hasFeatureAccess = userFeatureAccess.HasFeatures(principalities.FromPassthrough());

            if (!hasFeatureAccess && !_roleChecker.HasAdmin(principalities)) return Redirect("~/NoAccess");
            if (user.IsLockedOut) return Redirect("~/NoAccess");
            if (user.Deactivated) return Redirect("~/NoAccess");

            return null;
        }
    }
}
