/*
 * Authorization requirement naming a single role; ToString serialises the requirement, including
 * that role, to JSON.
 */
using System.Text.Json;
using RENBEBEX.BOL.Domain.Enums.Security;
using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies
{
    public class RolePolicy : IAuthorizationRequirement
    {
        public Role Role { get; set; }

        public override string ToString()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
