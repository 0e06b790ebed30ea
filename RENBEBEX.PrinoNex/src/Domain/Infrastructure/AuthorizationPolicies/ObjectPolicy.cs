/*
 * Authorization requirement describing an object check: a gateway or object type, the route
 * parameter that names the object, the permission mode and redirect settings; ToString serialises
 * all of it to JSON.
 */
using System.Text.Json;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies
{
    public class ObjectPolicy : IAuthorizationRequirement
    {
        public GatewayObjectType? GatewayObjectType { get; set; }
        public ObjectType? ObjectType { get; set; }
        public string RouteParameterName { get; set; }
        public bool RedirectToHome { get; set; }
        public string RedirectPath { get; set; } = string.Empty;
        public PermissionType Mode { get; set; }

        public override string ToString()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
