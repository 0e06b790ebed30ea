using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;
using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Requires a signed-in user with access to the object whose id is in the named route value (by
/// default the camel-cased type name + "Id", e.g. selectionId). The check is made by
/// ObjectPolicyHandler; a refusal redirects to /NoAccess (RedirectToHome) or to RedirectPath.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
public class ObjectAuthorizeAttribute : AuthorizeAttribute
{
    public const string PolicyPrefix = "ObjectPolicy";

    private readonly ObjectPolicy _objectPolicy = new() { RedirectToHome = true };

    public ObjectAuthorizeAttribute(ObjectType objectType, string idParamName = null, string identityKey = null)
    {
        _objectPolicy.ObjectType = objectType;
        SetRouteParameterName(idParamName ?? identityKey, objectType.ToString());
    }

    public ObjectAuthorizeAttribute(GatewayObjectType gatewayObjectType, string idParamName = null)
    {
        _objectPolicy.GatewayObjectType = gatewayObjectType;
        SetRouteParameterName(idParamName, gatewayObjectType.ToString());
    }

    public string RouteParameterName => _objectPolicy.RouteParameterName;

    public bool RedirectToHome
    {
        get => _objectPolicy.RedirectToHome;
        set { _objectPolicy.RedirectToHome = value; SetPolicy(); }
    }

    public string RedirectPath
    {
        get => _objectPolicy.RedirectPath;
        set { _objectPolicy.RedirectPath = value; SetPolicy(); }
    }

    public PermissionType Mode
    {
        get => _objectPolicy.Mode;
        set { _objectPolicy.Mode = value; SetPolicy(); }
    }

    private void SetRouteParameterName(string routeParameterName, string typeName)
    {
        _objectPolicy.RouteParameterName = string.IsNullOrEmpty(routeParameterName)
            ? char.ToLowerInvariant(typeName[0]) + typeName.Substring(1) + "Id"
            : routeParameterName;
        SetPolicy();
    }

    private void SetPolicy() => Policy = PolicyPrefix + _objectPolicy;
}
