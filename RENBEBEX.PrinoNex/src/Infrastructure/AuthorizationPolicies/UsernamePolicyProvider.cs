/*
 * Builds authorization policies from their names. A name starting with UsernamePolicy carries a
 * JSON-serialised UsernamePolicy after that prefix, and this becomes a requirement checked by
 * UsernamePolicyHandler alongside an authenticated-user requirement. Any other name is passed on
 * to a RolePolicyProvider created from the same authorization options.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Options;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;
using System.Text.Json;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies {
    public class UsernamePolicyProvider: IAuthorizationPolicyProvider {
        public UsernamePolicyProvider(IOptions<AuthorizationOptions> options) => BackupPolicyProvider = new RolePolicyProvider(options);

        private IAuthorizationPolicyProvider BackupPolicyProvider { get; }

        /// <summary>
        /// The default policy, used by an Authorize attribute with no policy name, requires only an
        /// authenticated user.
        /// </summary>
        public Task<AuthorizationPolicy> GetDefaultPolicyAsync() => Task.FromResult(new AuthorizationPolicyBuilder().RequireAuthenticatedUser().Build());

        /// <summary>
        /// A null fallback policy means this provider adds no policy to endpoints that have no
        /// authorization metadata.
        /// </summary>
        public Task<AuthorizationPolicy> GetFallbackPolicyAsync() => Task.FromResult((AuthorizationPolicy)null);

        public Task<AuthorizationPolicy> GetPolicyAsync(string policyName) {
            if(policyName.StartsWith("UsernamePolicy", System.StringComparison.OrdinalIgnoreCase)) {
                // The prefix is matched case-insensitively and cut off, and System.Text.Json
                // parses the rest. Malformed JSON throws rather than falling back, while the JSON
                // literal null falls through to the backup provider.
                var username = JsonSerializer.Deserialize<UsernamePolicy>(policyName.Substring("UsernamePolicy".Length));
                if(username != null) {
                    var policy = new AuthorizationPolicyBuilder();
                    policy.RequireAuthenticatedUser();
                    policy.AddRequirements(username);
                    return Task.FromResult(policy.Build());
                }

            }
            return BackupPolicyProvider.GetPolicyAsync(policyName);
        }
    }
}
