/*
 * Authorization requirement with a single redirect flag; ToString serialises it to JSON.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;

public class SuperUserPolicy : IAuthorizationRequirement
{
    public bool RedirectToHome { get; set; }

    public override string ToString()
    {
        return JsonSerializer.Serialize(this);
    }
}
