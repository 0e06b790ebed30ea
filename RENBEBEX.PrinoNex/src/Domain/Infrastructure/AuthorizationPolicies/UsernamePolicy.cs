using Microsoft.AspNetCore.Authorization;
using System.Text.Json;

namespace RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies
{
    public class UsernamePolicy : IAuthorizationRequirement
    {
        public string Username { get; set; }

        public bool RedirectToHome { get; set; }

        /// <summary>
        /// Renders both properties as JSON, so the text changes whenever Username or RedirectToHome
        /// changes.
        /// </summary>
        public override string ToString()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
