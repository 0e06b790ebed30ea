/*
 * Redirects every request to /FirstUser while no non-internal user exists. Paths that contain
 * "firstuser" in any letter case are exempt, so the /FirstUser page itself can load. The user list
 * is fetched on each request that is not exempt. If the user manager is missing, the request
 * continues.
 */
using RENBEBEX.BOL.Interfaces.Managers.Users;

using Microsoft.AspNetCore.Http;

using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware;

public class FirstUserMiddlewareResultHandler
{
    private readonly RequestDelegate _next;

    public FirstUserMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        var continueToStartup = false;

        if (context.Request.Path.HasValue)
        {
            if (context.Request.Path.Value.Contains("firstuser", StringComparison.OrdinalIgnoreCase) is false)
            {
                var userManager = context.RequestServices.GetService<IUserManager>();

                if (userManager is not null)
                {
                    var users = await userManager.GetUsersAsync().ConfigureAwait(false);

                    // With an empty list, or with only internal users, Any is false, so the
                    // request is redirected.
                    continueToStartup = users.Any(x => x.Internal is false) is false;
                }
            }
        }

        if (continueToStartup is true)
        {
            context.Response.Redirect("/FirstUser");
        }
        else
        {
            await _next.Invoke(context).ConfigureAwait(false);
        }
    }
}
