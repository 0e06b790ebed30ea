/*
 * Rejects requests whose identity name matches no user in the user manager, answering 403 with
 * /UserUnknown as the redirect target. The user setup check is turned off for this handler.
 */
using System.Net;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class UnknownWinAuthUserMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        public UnknownWinAuthUserMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            FailedStatusCode = HttpStatusCode.Forbidden;
            FailRedirectPage = "/UserUnknown";
            CheckUserSetup = false;
        }

        protected async override Task<bool> ValidateAsync(HttpContext context)
        {
            // Stays false when the user manager can't be resolved or the request has no identity
            // name, so those requests are rejected too.
            bool userExists = false;

            IUserManager userManager = context.RequestServices.GetService<IUserManager>();
            if(userManager != null)
            {
                if(context.User.Identity?.Name != null)
                {
                    GatewayUser user = await userManager.GetUserAsync(context.User.Identity.Name).ConfigureAwait(false);
                    // Existence means only that GetUserAsync returned a non-null user.
                    userExists = user != null;
                }
            }

            return userExists;
        }
    }
}
