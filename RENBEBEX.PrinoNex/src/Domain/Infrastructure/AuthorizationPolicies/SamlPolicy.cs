/*
 * Marker authorization requirement with no data; its type alone identifies it.
 */
using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies
{
    public class SamlPolicy : IAuthorizationRequirement
    {
    }
}
