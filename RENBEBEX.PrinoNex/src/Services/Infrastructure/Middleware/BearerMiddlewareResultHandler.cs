/*
 * Middleware that admits only requests whose bearer token the report token manager accepts, and
 * replaces the request's user with a fixed report user. Every other request is redirected to
 * /signin and not passed on.
 */
using RENBEBEX.BOL.Interfaces.Managers.Security;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware;

public class BearerMiddlewareResultHandler
{
    private readonly RequestDelegate _next;

    public BearerMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        bool continueCalls = true;
        
        HttpRequest request = context.Request;
        string authorizationHeader = request.Headers.Authorization.FirstOrDefault();
        // The scheme test ignores case, and the header needs at least 11 characters: "Bearer abc"
        // (10) is redirected, while "Bearer abcd" (11) goes on to validation.
        if (string.IsNullOrEmpty(authorizationHeader) || !authorizationHeader.ToUpperInvariant().StartsWith("BEARER") || authorizationHeader.Length < "BEARER".Length + 5)
        {
            context.Response.Redirect("/signin");
            continueCalls = false;
        }
        else
        {
            // The token is the text after the last space.
            string token = authorizationHeader.Split(" ").LastOrDefault();

            IReportTokenManager reportTokenManager = context.RequestServices.GetService<IReportTokenManager>();

            // The active check runs first and short-circuits, so IsTokenValidAsync is called only
            // while tokens are active. A missing token manager also leads to the redirect.
            if (token != null && reportTokenManager != null && await reportTokenManager.IsTokenActiveAsync().ConfigureAwait(false) && await reportTokenManager.IsTokenValidAsync(token).ConfigureAwait(false))
            {
                // A GenericIdentity with a non-empty name reports IsAuthenticated as true, and the
                // empty role array gives this user no roles.
                context.User = new GenericPrincipal(new GenericIdentity("[[REPORT USER]]"), new string[0]);
            }
            else
            {
                context.Response.Redirect("/signin");
                continueCalls = false;
            }
        }

        if (continueCalls)
        {
            await _next.Invoke(context).ConfigureAwait(false);
        }
    }
}
