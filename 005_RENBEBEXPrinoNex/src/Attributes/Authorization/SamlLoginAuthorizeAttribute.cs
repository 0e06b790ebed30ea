using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Attributes.Authorization;

/// <summary>
/// Requires a live single sign-on session: the "SamlPolicy" policy, whose requirement is
/// <see cref="RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies.SamlPolicy"/>.
/// </summary>
public sealed class SamlLoginAuthorizeAttribute : AuthorizeAttribute
{
    public SamlLoginAuthorizeAttribute() : base("SamlPolicy")
    {
    }
}
