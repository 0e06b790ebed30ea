/*
 * Rejects signed-in names that the single sign-on manager doesn't know, answering 403 and pointing
 * to /UserUnknown.
 */
using System.Net;
using System.Threading.Tasks;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class UnknownSamlUserMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        public UnknownSamlUserMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            FailedStatusCode = HttpStatusCode.Forbidden;
            FailRedirectPage = "/UserUnknown";
        }

        protected async override Task<bool> ValidateAsync(HttpContext context)
        {
            // Starts as false, so an unresolved manager or an anonymous request also fails.
            bool userExists = false;

            ISingleSignOnManager ssoManager = context.RequestServices.GetService<ISingleSignOnManager>();
            if(ssoManager != null)
            {
                if(context.User.Identity?.Name != null)
                {
                    // The lookup uses only the identity name.
                    userExists = await ssoManager.DoesUserExistAsync(context.User.Identity.Name).ConfigureAwait(false);
                }
            }

            return userExists;
        }
    }
}
