/*
 * Checks a UsernamePolicy requirement by comparing the signed-in user's name with the username the
 * requirement carries.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies {
    public class UsernamePolicyHandler: AuthorizationHandler<UsernamePolicy> {
        protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, UsernamePolicy requirement) {
            // For an unauthenticated user the handler neither succeeds nor fails, so the outcome
            // is left to the other requirements in the policy.
            if(context.User.Identity?.IsAuthenticated ?? false) {
                // Names compare case-insensitively with invariant culture rules, so Admin matches
                // admin; a null or empty name always fails.
                if(!string.IsNullOrEmpty(context.User.Identity.Name) && context.User.Identity.Name.Equals(requirement.Username, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    context.Succeed(requirement);
                }
                else
                {
                    context.Fail(new AuthorizationFailureReason(this, requirement.ToString()));
                }
            }

            return Task.CompletedTask;
        }
    }
}
