/*
 * Admits report requests that carry a bearer token and redirects everything else to /signin. The
 * header must start with BEARER (compared in upper case) and be at least 11 characters long. The
 * token is then checked against the report token manager, which must say that tokens are active
 * and that this token is valid. On success the request runs as a fixed report identity with no
 * roles, a robotic login is recorded, and the next middleware is called. Any failure, including a
 * missing token manager, ends the request with the redirect.
 */
using RENBEBEX.BOL.Domain.Enums.Activity;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;

using Microsoft.AspNetCore.Http;

using Microsoft.Extensions.DependencyInjection;

using System.Net.Http;
using System.Security.Claims;
using System.Security.Principal;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware;

public class BearerMiddlewareResultHandler
{
    private readonly RequestDelegate _next;

    public BearerMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        var continueCalls = true;
        var request = context.Request;

        var authorizationHeader = request.Headers.Authorization.FirstOrDefault();

        // "BEARER".Length + 5 is 11, so "Bearer abcd" (11 characters) passes and "Bearer abc" (10)
        // is redirected.
        if (string.IsNullOrEmpty(authorizationHeader) is true || authorizationHeader.ToUpperInvariant().StartsWith("BEARER") is false || authorizationHeader.Length < "BEARER".Length + 5)
        {
            context.Response.Redirect("/signin");
            continueCalls = false;
        }
        else
        {
            // The token is the last space-separated segment, so "Bearer x y" yields "y".
            var tokenValue = authorizationHeader.Split(" ").LastOrDefault();
            IPrincipal? principal = null;
            var reportTokenManager = context.RequestServices.GetService<IReportTokenManager>();

            if (tokenValue is not null && reportTokenManager is not null && await reportTokenManager.IsTokenActiveAsync().ConfigureAwait(false) is true && await reportTokenManager.IsTokenValidAsync(tokenValue).ConfigureAwait(false) is true)
            {
                // GenericPrincipal derives from ClaimsPrincipal, so the cast on the next line
                // succeeds.
                principal = new GenericPrincipal(new GenericIdentity("[[REPORT USER]]"), Array.Empty<string>());
                context.User = (ClaimsPrincipal)principal;

                var loginActivityManager = context.RequestServices.GetService<ILoginActivityManager>();

                // If no login activity manager is registered, the login is not recorded, but the
                // request still continues.
                if (loginActivityManager is not null)
                {
                    await loginActivityManager.RecordAsync("[[REPORT USER]]", ActivityType.RoboticLogin).ConfigureAwait(false);
                }
            }
            else
            {
                context.Response.Redirect("/signin");
                continueCalls = false;
            }
        }

        if (continueCalls is true)
        {
            await _next.Invoke(context).ConfigureAwait(false);
        }
    }
}
