/*
 * Enforces one active login per user by comparing the LOGIN-TOKEN cookie with the UniqueLoginGUID
 * stored on the user. ValidateAsync checks only named users who are not being impersonated and are
 * not _SUPERUSER; if any required service is missing, the request is allowed. On a mismatch the
 * session is signed out and the auth-related cookies are deleted, unless MacPenMode finds the
 * stored user idle past the session timeout, in which case a new token is issued.
 * GenerateCookieAsync saves a new GUID to the user and writes the same GUID to the cookie, which
 * makes any older cookie stop matching.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class SingleLoginMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        /// <summary>
        /// Configures the base handler: the setup check is off, failures return 401, and the
        /// redirect target is the sign-in page flagged with multiple=true.
        /// </summary>
        public SingleLoginMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            CheckUserSetup = false;
            FailedStatusCode = HttpStatusCode.Unauthorized;
            FailRedirectPage = "/SignIn?multiple=true";
        }

        protected async override Task<bool> ValidateAsync(HttpContext context)
        {
            bool allowedToPage = true;

            IUserManager userManager = context.RequestServices.GetService<IUserManager>();
            IAppSettings settings = context.RequestServices.GetService<IAppSettings>();
            ISessionService sessionService = context.RequestServices.GetService<ISessionService>();
            IAuthenticationManager authenticationManager = context.RequestServices.GetService<IAuthenticationManager>();
            if(userManager != null && settings != null && sessionService != null && authenticationManager != null)
            {
                if(context.User.Identity?.Name != null)
                {
                    // A null impersonation id counts as 0, so it is treated as no impersonation.
                    if(sessionService.SuperUserImpersonationId.GetValueOrDefault() == 0) //if superuser impersonating then Skip
                    {
                        GatewayUser user = await userManager.GetUserAsync(context.User.Identity.Name).ConfigureAwait(false);
                        if(user != null)
                        {
                            // The comparison is upper-cased, so _SUPERUSER is skipped in any
                            // casing.
                            if(user.Username.ToUpperInvariant() != "_SUPERUSER") // Ignore super user
                            {
                                string loginToken = context.Request.Cookies["LOGIN-TOKEN"];
                                // A cookie that is present but isn't a GUID goes to the else
                                // branch, the same as a missing cookie.
                                if(!String.IsNullOrEmpty(loginToken) && Guid.TryParse(loginToken, out Guid loginId))
                                {
                                    allowedToPage = user.UniqueLoginGUID == loginId;

                                    if(!allowedToPage && settings.AuthenticationMode == AuthenticationMode.MacPenMode)
                                    {
                                        // Example: with a 20-minute timeout and last activity at
                                        // 10:00, a request at 10:25 passes (10:00 < 10:05) and
                                        // gets a new token. A request at 10:15 fails and is sent
                                        // to /MultipleSignIns.
                                        allowedToPage = user.LastActivityDate < DateTime.Now.AddMinutes(-settings.SessionTimeoutInMinutes);
                                        if(allowedToPage)
                                        {
                                            await GenerateCookieAsync(userManager, user, context).ConfigureAwait(false);
                                        }
                                        else
                                        {
                                            FailRedirectPage = "/MultipleSignIns";
                                        }
                                    }

                                    if(!allowedToPage)
                                    {
                                        //Remove auth token as will cause other "unknown user" issues to occur and just log the session out.
                                        await authenticationManager.SignOutAsync(context).ConfigureAwait(false);
                                        context.Response.Cookies.Delete("LOGIN-TOKEN");
                                        context.Response.Cookies.Delete("AUTH-TOKEN");
                                        context.Response.Cookies.Delete("SESSION-TOKEN");
                                        context.Response.Cookies.Delete("AF-TOKEN");
                                        context.Response.Cookies.Delete("XSRF-TOKEN");
                                        context.Response.Cookies.Delete("SETTINGS");

                                        if(settings.AuthenticationMode == AuthenticationMode.SsoMode)
                                        {
                                            context.Response.Cookies.Delete("AUTH-TOKEN2");
                                        }
                                    }
                                }
                                else
                                {
                                    //If single login token doesn't exist due to some gateway error or similar, re-generate.
                                    if(settings.AuthenticationMode == AuthenticationMode.MacPenMode)
                                    {
                                        // In other modes a missing token is left missing, and the
                                        // request is still allowed.
                                        await GenerateCookieAsync(userManager, user, context).ConfigureAwait(false);
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // False only when the token mismatched and the MacPenMode idle check did not rescue
            // it.
            return allowedToPage;
        }

        /// <summary>
        /// The GUID is saved to the user before the cookie is written, so once the update succeeds
        /// the stored value and the cookie agree. The cookie lasts one day, is HttpOnly and is sent
        /// only for same-site requests.
        /// </summary>
        public async Task GenerateCookieAsync(IUserManager userManager, GatewayUser user, HttpContext context)
        {
            //Only allow single login
            Guid loginId = Guid.NewGuid();
            user.UniqueLoginGUID = loginId;
            await userManager.UpdateAsync(user).ConfigureAwait(false);
            context.Response.Cookies.Append("LOGIN-TOKEN", loginId.ToString(), new CookieOptions()
            {
                HttpOnly = true,
                Expires = DateTime.Now.AddDays(1),
                IsEssential = true,
                SameSite = SameSiteMode.Strict
            });
        }
    }
}
