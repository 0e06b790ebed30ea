/*
 * Ends the current user's sign-in and always redirects to ~/signin, with anonymous access allowed
 * and IgnoreDatabaseValidation applied.
 */
using System;
using System.Threading.Tasks;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Security
{
    [AllowAnonymous]
    [IgnoreDatabaseValidation]
    [Route("signout")]
    public class SignOutController : Controller
    {
        private readonly IAuthenticationManager _authenticationManager;
        private readonly ISingleSignOnManager _singleSignOnManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public SignOutController(IAuthenticationManager authenticationManager, ISingleSignOnManager singleSignOnManager, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _authenticationManager = authenticationManager;
            _singleSignOnManager = singleSignOnManager;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpGet("")]
        public async Task<IActionResult> SignOutAsync()
        {
            // When no principalities are returned, nothing is signed out but the redirect still
            // happens.
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            if (principalities is object)
            {
                // The single sign-on manager signs out before the authentication manager ends the
                // sign-in on this HttpContext.
                await _singleSignOnManager.SignOutAsync(principalities).ConfigureAwait(false);
                await _authenticationManager.SignOutAsync(HttpContext).ConfigureAwait(false);
            }

            var redirectUrl = "~/signin";

            return Redirect(redirectUrl);
        }
    }
}
