/*
 * Base class for middleware that asks a derived ValidateAsync whether an authenticated user's
 * request may continue. On a false result it redirects to FailRedirectPage without calling the
 * rest of the pipeline. Derived constructors set CheckUserSetup and FailRedirectPage, and
 * unauthenticated requests always pass through.
 */
using RENBEBEX.PrinoNex.Interfaces.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware;

public abstract class BaseUserSetupMiddlewareResultHandler
{
    private readonly RequestDelegate _next;

    protected string FailRedirectPage { get; set; } = "/NotFound";
    /// <summary>
    /// When true, validation waits until the session service reports that user setup has been
    /// checked. Until then, or when no session service is registered, requests pass without
    /// validation.
    /// </summary>
    protected bool CheckUserSetup { get; set; } = true;

    protected abstract Task<bool> ValidateAsync(HttpContext context);

    protected BaseUserSetupMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        bool continueCalls = true;

        if (context.User.Identity != null && context.User.Identity.IsAuthenticated)
        {
            if (CheckUserSetup)
            {
                ISessionService sessionService = context.RequestServices.GetService<ISessionService>();
                if (sessionService != null && sessionService.UserSetupHasBeenChecked)
                {
                    continueCalls = await ValidateAsync(context).ConfigureAwait(false);
                }
            }
            else
            {
                continueCalls = await ValidateAsync(context).ConfigureAwait(false);
            }
        }

        if (continueCalls)
        {
            await _next.Invoke(context).ConfigureAwait(false);
        }
        else
        {
            // Only a redirect is written; _next is not called, so later middleware and the
            // endpoint never run.
            context.Response.Redirect(FailRedirectPage);
        }
    }
}
