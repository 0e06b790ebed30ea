/*
 * Stops requests marked X-Requested-With: XMLHttpRequest and answers them with a JSON object
 * holding the full request URL, so script callers get a redirect target instead of a page. All
 * other requests pass through unchanged.
 */
#nullable enable
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.Extensions.Primitives;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class RedirectAjaxMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;

        public RedirectAjaxMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            bool ajaxCall = context.Request.Headers["X-Requested-With"] == "XMLHttpRequest";

            if (!ajaxCall)
            {
                await _next.Invoke(context).ConfigureAwait(false);
            }
            else
            {
                //Make sure ajax calls that never came back from the server don't display from cache!
                context.Response.Headers.Expires = new StringValues("-1");
                // Expires -1 is an invalid date, which caches treat as already expired.
                context.Response.Headers.CacheControl = new StringValues("no-cache, must-revalidate, no-store");

                // WriteAsJsonAsync uses web defaults, so the property is written as "redirect".
                await context.Response.WriteAsJsonAsync(new
                {
                    Redirect = context.Request.GetDisplayUrl()
                }).ConfigureAwait(false);
            }
        }
    }
}
