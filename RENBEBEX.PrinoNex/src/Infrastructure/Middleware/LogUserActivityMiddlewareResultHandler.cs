/*
 * Stamps the signed-in user's last activity time on each authenticated request with a non-empty
 * name, then passes the request on. The user is loaded by identity name through IUserManager and
 * saved back before the next middleware runs, so each such request costs a read and a write.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class LogUserActivityMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;

        public LogUserActivityMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            if (context.User.Identity?.IsAuthenticated ?? false)
            {
                if (!string.IsNullOrEmpty(context.User.Identity!.Name!))
                {
                    IUserManager? userManager = context.RequestServices.GetService<IUserManager>();

                    if (userManager is not null)
                    {
                        GatewayUser? user = await userManager!.GetUserAsync(context.User.Identity.Name).ConfigureAwait(false);

                        if (user is not null)
                        {
                            // DateTimeOffset.Now records the server's local time together with its
                            // offset.
                            user.LastActivityDate = DateTimeOffset.Now;
                            await userManager.UpdateAsync(user).ConfigureAwait(false);
                        }
                    }
                }
            }

            await _next(context).ConfigureAwait(false);
        }
    }
}
