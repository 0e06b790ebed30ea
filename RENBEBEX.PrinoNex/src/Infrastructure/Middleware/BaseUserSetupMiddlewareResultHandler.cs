/*
 * Runs a subclass check on authenticated requests and then either passes the request on or ends it
 * with a failure response. Invoke calls ValidateAsync only when the identity is authenticated.
 * When CheckUserSetup is true, the session service must also report that user setup has been
 * checked; otherwise validation is skipped and the request continues. A false result stops the
 * pipeline: AJAX requests get FailedStatusCode with FailRedirectPage in the Location header, and
 * all other requests are redirected there. Subclasses set the three protected properties in their
 * constructors.
 */
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;

using System.Net;

using Microsoft.AspNetCore.Http;

using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware;

// this class is a base class for cases where the users
// access rights will determine how they work in the system.
public abstract class BaseUserSetupMiddlewareResultHandler
{
    private readonly RequestDelegate _next;
    protected HttpStatusCode FailedStatusCode { get; set; } = HttpStatusCode.NotFound;
    protected string FailRedirectPage { get; set; } = "/NotFound";
    protected bool CheckUserSetup { get; set; } = true;

    protected BaseUserSetupMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        // Starts as true, so anonymous requests, and requests whose setup check is skipped, always
        // reach the next middleware.
        var continueCalls = true;

        if (context.User.Identity is not null)
        {
            if (context.User.Identity.IsAuthenticated)
            {
                if (CheckUserSetup)
                {
                    var sessionService = context.RequestServices.GetService<ISessionService>();

                    if (sessionService is not null && sessionService.UserSetupHasBeenChecked is true)
                    {
                        continueCalls = await ValidateAsync(context).ConfigureAwait(false);
                    }
                }
                else
                {
                    continueCalls = await ValidateAsync(context).ConfigureAwait(false);
                }
            }
        }

        if (continueCalls is true)
        {
            await _next.Invoke(context).ConfigureAwait(false);
        }
        else
        {
            // AJAX callers get a plain status code (404 unless a subclass changes it) with an
            // empty body instead of a redirect, and can read the target page from Location.
            if (context.Request.Headers.XRequestedWith == "XMLHttpRequest")
            {
                context.Response.StatusCode = (int)FailedStatusCode;
                context.Response.Headers.Location = FailRedirectPage;
                context.Response.ContentType = null;

                await context.Response.WriteAsync(string.Empty).ConfigureAwait(false);
            }
            else
            {
                context.Response.Redirect(FailRedirectPage);
            }
        }
    }

    /// <summary>
    /// Return true to continue the pipeline and false to fail. Invoke reads FailRedirectPage only
    /// after this returns, so an override may change it here.
    /// </summary>
    protected abstract Task<bool> ValidateAsync(HttpContext context);
}
