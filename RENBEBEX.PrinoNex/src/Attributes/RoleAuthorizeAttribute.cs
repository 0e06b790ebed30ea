using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;
using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Requires a signed-in user who holds the role at the route's database (Admin is global). The check
/// is made by RolePolicyHandler; a refusal redirects to /NoAccess.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
public class RoleAuthorizeAttribute : AuthorizeAttribute
{
    public const string PolicyPrefix = "RolePolicy";

    private Role _roleRequired;

    public RoleAuthorizeAttribute()
    {
        RoleRequired = default;
    }

    public RoleAuthorizeAttribute(Role role)
    {
        RoleRequired = role;
    }

    public Role RoleRequired
    {
        get => _roleRequired;
        set
        {
            _roleRequired = value;
            Policy = PolicyPrefix + new RolePolicy { Role = value };
        }
    }
}
