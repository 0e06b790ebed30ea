/*
 * Runs SAML 2 single sign-on for the site with the ITfoxtec library. SignInAsync sends the browser
 * to the identity provider with the return URL packed into the relay state. The provider posts
 * back to AssertionConsumerService, which checks the response, opens a SAML session and maps the
 * asserted name to a local user. That user is validated before being signed in to the application,
 * and the login is recorded. Logout ends the single sign-on record, deletes the SAML session and
 * sends the user to the sign-in page. Every action is reachable anonymously.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.PrinoNex.Services.Infrastructure;
using ITfoxtec.Identity.Saml2;
using ITfoxtec.Identity.Saml2.Schemas;
using ITfoxtec.Identity.Saml2.MvcCore;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using System.Security.Authentication;
using System.Security.Claims;
using IAuthenticationManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IAuthenticationManager;

namespace RENBEBEX.PrinoNex.Controllers;

[Route("Saml")]
[AllowAnonymous]
public class SamlController : Controller
{
    #region Constructors
    public SamlController(
         IOptions<Saml2Configuration> configAccessor
        , ISingleSignOnManager singleSignOnManager
        , IUserManager userManager
        , IAuthenticationManager authenticationManager
        , ILoginActivityManager loginActivityManager
        , IUserPrincipalityFactory userPrincipalityFactory
        , IFeatureCheckManager featureCheckManager
        , IRoleChecker roleChecker
        , ILoginRedirectService loginRedirectService
    )
    {
        _singleSignOnManager = singleSignOnManager;
        _userManager = userManager;
        _authenticationManager = authenticationManager;
        _loginActivityManager = loginActivityManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _featureCheckManager = featureCheckManager;
        _roleChecker = roleChecker;
        _loginRedirectService = loginRedirectService;
        _configAccessor = configAccessor;
    }
    #endregion

    #region Fields
    private readonly ISingleSignOnManager _singleSignOnManager;
    private readonly IUserManager _userManager;
    private readonly IAuthenticationManager _authenticationManager;
    private readonly ILoginActivityManager _loginActivityManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IFeatureCheckManager _featureCheckManager;
    private readonly IRoleChecker _roleChecker;
    private readonly ILoginRedirectService _loginRedirectService;
    private readonly IOptions<Saml2Configuration> _configAccessor;
    #endregion

    #region Constants
    /// <summary>
    /// Key under which the return URL travels in the relay state; SignInAsync writes it and the
    /// assertion consumer reads it back.
    /// </summary>
    private const string _relayStateReturnUrl = "ReturnUrl";
    #endregion

    #region Methods
    [HttpGet("login")]
    public IActionResult SignInAsync(string returnUrl = null)
    {
        var binding = new Saml2RedirectBinding();
        // When no return URL is passed, the home page redirect path is used, so the relay state
        // always carries this entry.
        binding.SetRelayStateQuery(new Dictionary<string, string> { { _relayStateReturnUrl, returnUrl ?? Url.Content("~/Redirect/homepage") } });
        return binding.Bind(new Saml2AuthnRequest(_configAccessor.Value)).ToActionResult();
    }


    [HttpPost("Acs")]
    [IgnoreAntiforgeryToken]
    public async Task<IActionResult> AssertionConsumerService()
    {
        var binding = new Saml2PostBinding();
        var saml2AuthnResponse = new Saml2AuthnResponse(_configAccessor.Value);

        // The status is read and checked before Unbind is called; any status other than Success
        // throws an AuthenticationException naming that status.
        binding.ReadSamlResponse(Request.ToGenericHttpRequest(), saml2AuthnResponse);
        if (saml2AuthnResponse.Status != Saml2StatusCodes.Success)
        {
            throw new AuthenticationException($"SAML Response status: {saml2AuthnResponse.Status}");
        }
        binding.Unbind(Request.ToGenericHttpRequest(), saml2AuthnResponse);

        // CreateSession passes the claims through ClaimsTransform.Transform before opening the
        // session, and the resulting principal's Identity.Name is the key for the local user
        // lookup.
        var claimsPrincipal = await saml2AuthnResponse.CreateSession(
            HttpContext,
            claimsTransform: (claimsPrincipal) =>
            {
                return ClaimsTransform.Transform(claimsPrincipal);
            }).ConfigureAwait(false);

        var user = await _userManager.GetUserAsync(claimsPrincipal.Identity.Name).ConfigureAwait(false);

        if (user is not null)
        {
            // Check validity of user
            var validateResult = await ValidateUserAsync(user).ConfigureAwait(false);

            // A null result from ValidateUserAsync means the user passed every check; anything
            // else is the redirect to return.
            if (validateResult is null)
            {
                // Four steps run in order for a valid user: application sign-in, single sign-on
                // record, login activity by username and AddSignInAsync by user id.
                await _authenticationManager.SignInAsync(user.Username).ConfigureAwait(false);
                await _singleSignOnManager.SignInAsync(user.Id).ConfigureAwait(false);
                await _loginActivityManager.RecordAsync(user.Username).ConfigureAwait(false);
                await _userManager.AddSignInAsync(user.Id).ConfigureAwait(false);

                var relayStateQuery = binding.GetRelayStateQuery();
                // The relay state may lack the ReturnUrl key, in which case the home page path is
                // used again.
                var returnUrl = relayStateQuery.ContainsKey(_relayStateReturnUrl) ? relayStateQuery[_relayStateReturnUrl] : Url.Content("~/Redirect/homepage");

                // Resolve redirection
                var userPrincipal = _userPrincipalityFactory.GetPrincipalities(user.Username);
                // The final target comes from the redirect service, which receives both the
                // requested URL and the user's principalities.
                returnUrl = _loginRedirectService.ResolveRedirection(returnUrl, userPrincipal);

                return Redirect(returnUrl);
            }

            // A user who failed validation is signed out of the application before the NoAccess
            // redirect is returned.
            await _authenticationManager.SignOutAsync(HttpContext).ConfigureAwait(false);
            return validateResult;
        }

        // The ACS post carries no SAML cookie yet, so the session CreateSession started is ended
        // through its own scheme.
        await HttpContext.SignOutAsync("saml2").ConfigureAwait(false);
        return Redirect("~/UserUnknown");
    }

    [HttpPost("Logout")]
    public async Task<IActionResult> Logout()
    {
        // Unauthenticated callers go straight to the sign-in page without touching any SAML state.
        if (!User.Identity.IsAuthenticated)
        {
            return Redirect(Url.Content("~/SignIn"));
        }

        var user = await _userManager.GetUserAsync(User.Identity.Name).ConfigureAwait(false);
        if (user is not null)
        {
            await _singleSignOnManager.SignOutAsync(user.Id).ConfigureAwait(false);
        }

        var binding = new Saml2PostBinding();
        // DeleteSession clears the local SAML session before the redirect to the sign-in page.
        var saml2LogoutRequest = await new Saml2LogoutRequest(_configAccessor.Value, User).DeleteSession(HttpContext).ConfigureAwait(false);

        return Redirect("~/SignIn");
    }

    /// <summary>
    /// Returns a NoAccess redirect when the user has neither feature access nor an admin role, is
    /// locked out, or is deactivated, checked in that order, and null when all checks pass. Whether
    /// the principalities come from passthrough is passed to HasFeatures, so it can change the
    /// outcome of the first check.
    /// </summary>
    private async Task<IActionResult> ValidateUserAsync(GatewayUser user)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities(user.Username);
        var accessibleFeatures = await _featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).ConfigureAwait(false);
        var userHasNoFieldsNorAdmin = !accessibleFeatures.HasFeatures(userPrincipalities.FromPassthrough()) && _roleChecker.HasAdmin(userPrincipalities) == false;

        if (userHasNoFieldsNorAdmin)
        {
            return Redirect("~/NoAccess");
        }

        if (user.IsLockedOut)
        {
            return Redirect("~/NoAccess");
        }

        if (user.Deactivated)
        {
            return Redirect("~/NoAccess");
        }

        return null;
    }
    #endregion

}
