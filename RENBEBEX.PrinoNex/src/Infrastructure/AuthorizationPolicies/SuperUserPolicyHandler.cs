/*
 * Decides the SuperUserPolicy requirement: an authenticated user with the matching name succeeds,
 * any other authenticated user is failed outright, and an anonymous user is left undecided, which
 * the policy's authenticated-user check then rejects.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies
{
    /// <summary>
    /// SuperUserAuthorize: only the built-in "_superuser" account (name compared ignoring case).
    /// </summary>
    public class SuperUserPolicyHandler : AuthorizationHandler<SuperUserPolicy>
    {
        public const string SuperUserName = "_superuser";

        protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, SuperUserPolicy requirement)
        {
            if (context.User.Identity?.IsAuthenticated ?? false)
            {
                if (SuperUserName.Equals(context.User.Identity.Name, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    context.Succeed(requirement);
                }
                else
                {
                    // Fail makes the whole authorization fail even if another handler succeeds
                    // this requirement; a null name also lands here.
                    context.Fail(new AuthorizationFailureReason(this, requirement.ToString()));
                }
            }

            return Task.CompletedTask;
        }
    }
}
