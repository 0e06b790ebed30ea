/*
 * Middleware that sends every request to /FirstUser while the user store is empty, and otherwise
 * passes it down the pipeline. The user list is fetched on each request, so once one user exists
 * requests flow through again.
 */
using RENBEBEX.BOL.Interfaces.Managers.Users;
using Microsoft.AspNetCore.Http;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    public class FirstUserMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;
        public FirstUserMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            bool redirect = false;

            // allow users to access the first user page
            if (context.Request.Path.HasValue)
            {
                // Requests whose path already contains firstuser, in any letter case, are let
                // through; without this the /FirstUser page would keep redirecting to itself.
                if (!context.Request.Path.Value.Contains("firstuser", StringComparison.OrdinalIgnoreCase))
                {
                    IUserManager userManager = context.RequestServices.GetService<IUserManager>();

                    if (userManager != null)
                    {
                        // use user count here - with no users at all, the first user has to be set up
                        var users = await userManager.GetUsersAsync().ConfigureAwait(false);
                        redirect = !users.Any();
                    }
                }
            }


            if (redirect)
            {
                // Redirecting ends the request here; _next is not called.
                context.Response.Redirect("/FirstUser");
            }
            else
            {
                await _next.Invoke(context).ConfigureAwait(false);
            }
        }
    }
}
