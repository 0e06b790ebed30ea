using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Options;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies
{
    /// <summary>
    /// SAML mode: the default policy ([Authorize] without a name) needs a signed-in user through
    /// SamlPolicy; named policies go to the super user (then username, then role) provider.
    /// </summary>
    public class SamlPolicyProvider : IAuthorizationPolicyProvider
    {
        public SamlPolicyProvider(IOptions<AuthorizationOptions> options) => BackupPolicyProvider = new SuperUserPolicyProvider(options);

        private IAuthorizationPolicyProvider BackupPolicyProvider { get; }

        public Task<AuthorizationPolicy> GetDefaultPolicyAsync() => Task.FromResult(new AuthorizationPolicyBuilder().RequireAuthenticatedUser().AddRequirements(new SamlPolicy()).Build());

        public Task<AuthorizationPolicy> GetFallbackPolicyAsync() => BackupPolicyProvider.GetFallbackPolicyAsync();

        public Task<AuthorizationPolicy> GetPolicyAsync(string policyName) => BackupPolicyProvider.GetPolicyAsync(policyName);
    }
}
