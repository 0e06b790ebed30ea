/*
 * Validation step that passes only when the request's user is currently signed in through single
 * sign-on. It resolves the sign-on manager and principality factory per request, builds the
 * principalities from the identity name and asks the manager; a missing service or an anonymous
 * user counts as a failure.
 */
using RENBEBEX.BOL.Domain.Users;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using System;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    public class SamlUserSignedInMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        public SamlUserSignedInMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            CheckUserSetup = false;
        }

        protected override async Task<bool> ValidateAsync(HttpContext context)
        {
            bool returnValue = false;

            var singleSignOnManager = context.RequestServices.GetService<ISingleSignOnManager>();
            var principalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();
            // Either service missing from the container makes the check fail rather than throw.
            if (singleSignOnManager != null && principalityFactory != null)
            {
                if ((context.User.Identity?.Name) != null)
                {
                    UserPrincipalities userPrincipalities = principalityFactory.GetPrincipalities(context.User.Identity.Name);
                    returnValue = await singleSignOnManager.IsSignedInAsync(userPrincipalities).ConfigureAwait(false);
                }
            }

            return returnValue;
        }
    }
}
