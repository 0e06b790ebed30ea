using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Attributes.Authorization;

/// <summary>
/// Requires a signed-in user through the default policy, which in SAML mode (SamlPolicyProvider)
/// carries the <see cref="RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies.SamlPolicy"/>
/// requirement of a live single sign-on session.
/// </summary>
public sealed class SamlLoginAuthorizeAttribute : AuthorizeAttribute
{
}
