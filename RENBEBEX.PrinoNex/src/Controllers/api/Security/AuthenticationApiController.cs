/*
 * Handles field sign-in, sign-out and the current-user lookup under api/authenticate. Login finds
 * the user by name, hands the credential check to the authentication manager, and on success
 * issues a new login token as a cookie and stores the same value on the user record. All three
 * actions share the session service's HasRecordedFieldLogin flag: login sets it from the sign-in
 * result, logout clears it, and the current-user action records a login activity once while it is
 * false and the caller asks for a check.
 */
using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Authentication;
using RENBEBEX.BOL.Domain.Enums.Activity;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models.Requests.Security;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Security
{
    /// <summary>
    ///     Used to authenticate a user.
    /// </summary>
    [Route("api/authenticate")]
    [ApiController]
    [UnchangedCase]
    public class AuthenticationApiController : ControllerBase
    {
        #region Fields

        private readonly IAuthenticationManager _authenticationManager;
        private readonly IAppSettings _appSettings;
        private readonly IUserManager _userManager;
        private readonly ILoginActivityManager _loginActivityManager;
        private readonly ISessionService _sessionService;
        private readonly ISingleSignOnManager _singleSignOnManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        #endregion

        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="authenticationManager"></param>
        /// <param name="singleSignOnManager"></param>
        /// <param name="userPrincipalityFactory"></param>
        /// <param name="appSettings"></param>
        /// <param name="userManager"></param>
        /// <param name="loginActivityManager"></param>
        /// <param name="sessionService"></param>
        public AuthenticationApiController(IAuthenticationManager authenticationManager, ISingleSignOnManager singleSignOnManager, IUserPrincipalityFactory userPrincipalityFactory, IAppSettings appSettings, IUserManager userManager, ILoginActivityManager loginActivityManager, ISessionService sessionService)
        {
            _authenticationManager = authenticationManager;
            _singleSignOnManager = singleSignOnManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _appSettings = appSettings;
            _userManager = userManager;
            _loginActivityManager = loginActivityManager;
            _sessionService = sessionService;
        }

        #endregion

        #region Action Methods

        /// <summary>
        ///     Signs a user in to Field Security.
        /// </summary>
        /// <param name="loginRequest"></param>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpPost("field/login")]
        public async Task<IActionResult> LoginForFieldAsync([FromBody] FieldLoginRequest loginRequest)
        {
            // The null-conditional passes a null name to the user lookup when the request body is
            // missing, instead of throwing at this point.
            var user = await _userManager.GetUserAsync(loginRequest?.UserName).ConfigureAwait(false);
            if (user is null)
            {
                // An unknown user name gets 200 OK with LoggedIn false and the "LoginError"
                // message key, and the authentication manager is never called.
                return Ok(new Login() { LoggedIn = false, Message = "LoginError" });
            }

            var response = await _authenticationManager.SignIntoFieldAsync(loginRequest.UserName, loginRequest.Password).ConfigureAwait(false);

            // The flag mirrors the sign-in outcome, so a failed attempt also resets it to false,
            // which lets GetCurrentUserAsync record the activity on a later successful check.
            _sessionService.HasRecordedFieldLogin = response.LoggedIn;
            if (response.LoggedIn)
            {
                // A new GUID is made on every successful login and written both to the cookie and
                // to the user record, so the stored value always matches the most recent login
                // only.
                user.UniqueLoginGUID = Guid.NewGuid();
                // The cookie cannot be read by script, is sent only on same-site requests, expires
                // one day after the server's local time, and is limited to HTTPS only when the
                // EnableSSL setting is on.
                Response.Cookies.Append("LOGIN-TOKEN", $"{user.UniqueLoginGUID}", new CookieOptions
                {
                    HttpOnly = true,
                    Expires = DateTimeOffset.Now.AddDays(1),
                    Secure = _appSettings.EnableSSL,
                    SameSite = SameSiteMode.Strict,
                    IsEssential = true,
                });

                // Saves the new token on the user so the cookie value has a stored counterpart;
                // this only runs on a successful sign-in.
                await _userManager.UpdateAsync(user).ConfigureAwait(false);
            }

            // The sign-in result is returned as it came back, whether or not the login succeeded.
            return Ok(response);
        }

        /// <summary>
        ///     Signs a user out of Field Security.
        /// </summary>
        /// <returns></returns>
        [HttpPost("field/logout")]
        public async Task<IActionResult> FieldLogoutAsync()
        {
            // The caller's principalities are read before the HttpContext is signed out, and
            // single sign-on sign-out runs first with them.
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            await _singleSignOnManager.SignOutAsync(principalities).ConfigureAwait(false);

            await _authenticationManager.SignOutAsync(HttpContext).ConfigureAwait(false);

            // Clearing the flag means the next current-user call with check=true records a fresh
            // LoggedInField activity.
            _sessionService.HasRecordedFieldLogin = false;

            return Ok();
        }

        /// <summary>
        ///     Returns the current user.
        /// </summary>
        /// <returns></returns>
        [HttpGet("currentuser")]
        [FeatureAuthorize(FeatureCode.BaseApplicationUser)]
        public async Task<IActionResult> GetCurrentUserAsync(bool? check)
        {
            // A principal without a name yields null here and the action returns 400.
            var userName = User.Identity.Name;
            if (userName is not null)
            {
                var user = await _userManager.GetUserAsync(userName).ConfigureAwait(false);

                // Records the activity at most once per session: only when the flag is false and
                // check is true, with a missing check treated as false. Example: a first call with
                // check=true records LoggedInField and sets the flag; a second call finds the flag
                // true and skips.
                if (!_sessionService.HasRecordedFieldLogin && check.GetValueOrDefault())
                {
                    await _loginActivityManager.RecordAsync(userName, ActivityType.LoggedInField).ConfigureAwait(false);
                    _sessionService.HasRecordedFieldLogin = true;
                }

                // WinAuth is true only when the configured mode is WindowsAuthentication; UserId
                // is the stored user's Id as a string.
                return Ok(new Login() { UserName = userName, LoggedIn = true, WinAuth = _appSettings.AuthenticationMode == AuthenticationMode.WindowsAuthentication, UserId = user.Id.ToString() });
            }

            return BadRequest();
        }

        #endregion
    }
}
