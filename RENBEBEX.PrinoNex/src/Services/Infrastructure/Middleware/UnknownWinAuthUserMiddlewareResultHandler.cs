/*
 * Validation step that passes only when the identity name maps to a stored user, with /UserUnknown
 * as the failure page; an anonymous request or an unregistered IUserManager fails.
 */
using RENBEBEX.BOL.Interfaces.Managers.Users;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    public class UnknownWinAuthUserMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        public UnknownWinAuthUserMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            FailRedirectPage = "/UserUnknown";
        }

        protected override async Task<bool> ValidateAsync(HttpContext context)
        {
            bool returnValue = false;

            IUserManager userManager = context.RequestServices.GetService<IUserManager>();

            // The manager is resolved per request from the request's services.
            if (userManager != null)
            {
                if ((context.User.Identity?.Name) != null)
                {
                    var user = await userManager.GetUserAsync(context.User.Identity.Name).ConfigureAwait(false);
                    // Any non-null user passes; nothing else about the account is examined.
                    returnValue = user != null;
                }
            }

            return returnValue;
        }
    }
}
