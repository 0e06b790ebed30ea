using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies
{
    /// <summary>
    /// In SAML mode the default policy needs a user signed in (by the saml2 or the Identity cookie).
    /// </summary>
    public class SamlPolicyHandler : AuthorizationHandler<SamlPolicy>
    {
        protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, SamlPolicy requirement)
        {
            if (context.User.Identity?.IsAuthenticated ?? false)
            {
                context.Succeed(requirement);
            }

            return Task.CompletedTask;
        }
    }
}
