/*
 * Turns a policy name into an authorization policy by matching its prefix, deserializing the JSON
 * that follows into the matching requirement object, and pairing that requirement with an
 * authenticated-user check. Read holds the prefix rule, and SuperUserPolicyProvider reuses it for
 * its own prefix.
 */
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Options;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies
{
    /// <summary>
    /// Builds the policies of RoleAuthorize, FeatureAuthorize and ObjectAuthorize, whose names are
    /// "RolePolicy", "FeaturePolicy" or "ObjectPolicy" followed by the requirement as JSON. Each
    /// needs an authenticated user. Every other name goes to the framework's default provider.
    /// </summary>
    public class RolePolicyProvider : IAuthorizationPolicyProvider
    {
        public RolePolicyProvider(IOptions<AuthorizationOptions> options) => BackupPolicyProvider = new DefaultAuthorizationPolicyProvider(options);

        private IAuthorizationPolicyProvider BackupPolicyProvider { get; }

        public Task<AuthorizationPolicy> GetDefaultPolicyAsync() => BackupPolicyProvider.GetDefaultPolicyAsync();

        public Task<AuthorizationPolicy> GetFallbackPolicyAsync() => BackupPolicyProvider.GetFallbackPolicyAsync();

        public Task<AuthorizationPolicy> GetPolicyAsync(string policyName)
        {
            // The cast on the last operand gives the right-associative ?? chain one common type;
            // the first prefix that matches and yields a non-null object wins.
            IAuthorizationRequirement requirement = Read<RolePolicy>(policyName, "RolePolicy")
                ?? Read<FeaturePolicy>(policyName, "FeaturePolicy")
                ?? (IAuthorizationRequirement)Read<ObjectPolicy>(policyName, "ObjectPolicy");

            if (requirement != null)
            {
                return Task.FromResult(new AuthorizationPolicyBuilder().RequireAuthenticatedUser().AddRequirements(requirement).Build());
            }
            return BackupPolicyProvider.GetPolicyAsync(policyName);
        }

        internal static T Read<T>(string policyName, string prefix) where T : class
        {
            // The match ignores case and needs '{' right after the prefix, so "rolepolicy{...}"
            // matches but "RolePolicy {...}" does not; Substring keeps the brace, so the JSON
            // passed on starts with '{'.
            return policyName.StartsWith(prefix + "{", System.StringComparison.OrdinalIgnoreCase)
                ? JsonSerializer.Deserialize<T>(policyName.Substring(prefix.Length))
                : null;
        }
    }
}
