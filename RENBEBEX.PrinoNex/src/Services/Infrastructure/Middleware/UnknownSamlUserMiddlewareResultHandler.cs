/*
 * Validation step that passes only when the signed-in name is known to the single sign-on manager,
 * with /UserUnknown configured as the failure page; an anonymous request or a missing manager
 * fails.
 */
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    public class UnknownSamlUserMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        public UnknownSamlUserMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            FailRedirectPage = "/UserUnknown";
        }

        protected override async Task<bool> ValidateAsync(HttpContext context)
        {
            bool returnValue = false;

            var singleSignOnManager = context.RequestServices.GetService<ISingleSignOnManager>();
            if (singleSignOnManager != null)
            {
                if ((context.User.Identity?.Name) != null)
                {
                    // The check is by identity name alone; no principalities are built here.
                    returnValue = await singleSignOnManager.DoesUserExistAsync(context.User.Identity.Name).ConfigureAwait(false);
                }
            }

            return returnValue;
        }
    }
}
