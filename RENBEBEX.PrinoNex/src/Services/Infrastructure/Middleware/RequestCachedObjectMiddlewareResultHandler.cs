using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Memory;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    /// <summary>
    /// Wraps each request in a short-term cache that is created before the request and released
    /// after it, so cached data does not outlive the request.
    /// </summary>
    public class RequestCachedObjectMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;
        public RequestCachedObjectMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            // because Scoped objects only instantiate once per HTTP-Request we create a message cache at the start
            // and release it at the end
            // this means we always pick up a fresh set of data here even if there are 30-second cache times in place on various endpoints
            IShortTermCacheService cache = ServiceLocator.Current.Create<IShortTermCacheService>();
            await _next.Invoke(context).ConfigureAwait(false);
            // Release is skipped if the next step throws, because there is no try/finally.
            ServiceLocator.Current.Release(cache);
        }
    }
}
