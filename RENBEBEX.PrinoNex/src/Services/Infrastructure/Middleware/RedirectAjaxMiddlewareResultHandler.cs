/*
 * Middleware that stops AJAX requests, recognized by an X-Requested-With header of XMLHttpRequest,
 * and answers them with an uncacheable JSON object whose warning holds the full request URL. All
 * other requests continue down the pipeline.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.Extensions.Primitives;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware;

public class RedirectAjaxMiddlewareResultHandler
{
    private readonly RequestDelegate _next;

    public RedirectAjaxMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        // A missing header gives an empty StringValues, which is not equal, so such requests pass
        // on.
        bool isAjaxRequest = context.Request.Headers["X-Requested-With"] == "XMLHttpRequest";

        if (!isAjaxRequest)
        {
            await _next.Invoke(context).ConfigureAwait(false);
        }
        else
        {
            // An Expires value of -1 marks the response as already expired.
            context.Response.Headers.Expires = new StringValues("-1");
            context.Response.Headers.CacheControl =
                new StringValues("no-cache, must-revalidate, no-store");

            await context.Response.WriteAsJsonAsync(
                new
                {
                    warning = context.Request.GetDisplayUrl()
                }).ConfigureAwait(false);
        }
    }
}
