/*
 * Middleware that, on every authenticated request, stamps the signed-in user's LastActivityDate
 * with the current time and saves it before passing the request on.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware;

public class LogUserActivityMiddlewareResultHandler
{
    private readonly RequestDelegate _next;

    public LogUserActivityMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        // Both an authenticated identity and a non-empty name are required, since the user is
        // looked up by name.
        if ((context.User.Identity?.IsAuthenticated ?? false) && !string.IsNullOrEmpty(context.User.Identity.Name))
        {
            IUserManager userManager = context.RequestServices.GetService<IUserManager>();
            if (userManager != null)
            {
                GatewayUser user = await userManager.GetUserAsync(context.User.Identity.Name).ConfigureAwait(false);
                if (user != null)
                {
                    user.LastActivityDate = DateTimeOffset.Now;
                    // This costs one read and one write per request, and the request continues
                    // whether or not a user was found.
                    await userManager.UpdateAsync(user).ConfigureAwait(false);
                }
            }
        }

        await _next.Invoke(context).ConfigureAwait(false);
    }
}
