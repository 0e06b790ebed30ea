/*
 * Sits in a chain of providers: SamlPolicyProvider wraps this one and this one wraps
 * UsernamePolicyProvider. This one answers its own prefix and hands every other call down
 * unchanged.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Options;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies
{
    /// <summary>
    /// Builds the "SuperUserPolicy{json}" policy of SuperUserAuthorize and hands every other name to
    /// the username (and from there the role) policy provider.
    /// </summary>
    public class SuperUserPolicyProvider : IAuthorizationPolicyProvider
    {
        public SuperUserPolicyProvider(IOptions<AuthorizationOptions> options) => BackupPolicyProvider = new UsernamePolicyProvider(options);

        private IAuthorizationPolicyProvider BackupPolicyProvider { get; }

        /// <summary>
        /// Default and fallback policies pass through here; SamlPolicyProvider replaces the default
        /// above this level.
        /// </summary>
        public Task<AuthorizationPolicy> GetDefaultPolicyAsync() => BackupPolicyProvider.GetDefaultPolicyAsync();

        public Task<AuthorizationPolicy> GetFallbackPolicyAsync() => BackupPolicyProvider.GetFallbackPolicyAsync();

        public Task<AuthorizationPolicy> GetPolicyAsync(string policyName)
        {
            // Uses the same rule as RolePolicyProvider.Read: for example "SuperUserPolicy{}"
            // yields a SuperUserPolicy deserialized from "{}", while "SuperUserPolicyX" falls
            // through to the next provider.
            SuperUserPolicy superUserPolicy = RolePolicyProvider.Read<SuperUserPolicy>(policyName, "SuperUserPolicy");
            if (superUserPolicy != null)
            {
                return Task.FromResult(new AuthorizationPolicyBuilder().RequireAuthenticatedUser().AddRequirements(superUserPolicy).Build());
            }
            return BackupPolicyProvider.GetPolicyAsync(policyName);
        }
    }
}
