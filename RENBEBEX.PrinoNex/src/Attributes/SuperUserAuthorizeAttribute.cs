using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;
using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Requires the signed-in user to be the built-in super user account (checked by
/// SuperUserPolicyHandler).
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public class SuperUserAuthorizeAttribute : AuthorizeAttribute
{
    public const string PolicyPrefix = "SuperUserPolicy";

    public SuperUserAuthorizeAttribute()
    {
        Policy = PolicyPrefix + new SuperUserPolicy { RedirectToHome = true };
    }
}
