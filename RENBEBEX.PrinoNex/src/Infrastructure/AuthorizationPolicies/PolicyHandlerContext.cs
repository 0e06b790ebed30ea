using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.Filters;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies
{
    /// <summary>
    /// What the policy handlers share: the request being authorized, its services and the signed-in
    /// user's principalities.
    /// </summary>
    internal static class PolicyHandlerContext
    {
        public static HttpContext GetHttpContext(AuthorizationHandlerContext context)
        {
            return context.Resource as HttpContext ?? (context.Resource as AuthorizationFilterContext)?.HttpContext;
        }

        /// <summary>Null when there is no request or the user has no gateway account.</summary>
        public static UserPrincipalities GetPrincipalities(HttpContext httpContext)
        {
            IUserPrincipalityFactory userPrincipalityFactory = httpContext?.RequestServices.GetService<IUserPrincipalityFactory>();
            return userPrincipalityFactory?.GetPrincipalities();
        }

        /// <summary>The int route value (or query value) of that name; null when absent or not a number.</summary>
        public static int? GetIntValue(HttpContext httpContext, string name)
        {
            object value = httpContext?.GetRouteValue(name);
            string text = value?.ToString() ?? httpContext?.Request.Query[name].FirstOrDefault();
            return int.TryParse(text, out int result) ? result : null;
        }
    }
}
