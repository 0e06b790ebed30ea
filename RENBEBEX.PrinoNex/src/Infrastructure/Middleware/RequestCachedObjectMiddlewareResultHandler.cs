/*
 * Creates a short-term cache service through the service locator before the rest of the pipeline
 * runs and releases it afterwards, so that instance spans the handling of one request.
 */
#nullable enable
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
using RENBEBEX.BOL.Services.Infrastructure;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class RequestCachedObjectMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;

        public RequestCachedObjectMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            IShortTermCacheService cache = ServiceLocator.Current.Create<IShortTermCacheService>();

            await _next.Invoke(context).ConfigureAwait(false);

            ServiceLocator.Current.Release(cache);
        }
    }
}
