/*
 * Decides a FeaturePolicy requirement for a signed-in user. It takes the request, the user's
 * principalities and the feature check manager from the request services. It succeeds only when
 * the manager reports access for the requirement's Condition and FeatureCodes.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies
{
    /// <summary>
    /// FeatureAuthorize: the licensed features of the user, asked of the feature check manager, must
    /// include the codes (all for And, one for Or).
    /// </summary>
    public class FeaturePolicyHandler : AuthorizationHandler<FeaturePolicy>
    {
        protected override async Task HandleRequirementAsync(AuthorizationHandlerContext context, FeaturePolicy requirement)
        {
            if (!(context.User.Identity?.IsAuthenticated ?? false))
            {
                // Neither success nor failure, so the policy's other requirements decide how an
                // anonymous user is answered.
                return;
            }

            HttpContext httpContext = PolicyHandlerContext.GetHttpContext(context);
            UserPrincipalities userPrincipalities = PolicyHandlerContext.GetPrincipalities(httpContext);
            IFeatureCheckManager featureCheckManager = httpContext?.RequestServices.GetService<IFeatureCheckManager>();

            // A missing principality or manager fails the requirement rather than skipping the
            // check.
            if (userPrincipalities != null && featureCheckManager != null
                && await featureCheckManager.HasAccessAsync(userPrincipalities, requirement.Condition, requirement.FeatureCodes).ConfigureAwait(false))
            {
                context.Succeed(requirement);
            }
            else
            {
                // The reason text is the requirement's own string form.
                context.Fail(new AuthorizationFailureReason(this, requirement.ToString()));
            }
        }
    }
}
