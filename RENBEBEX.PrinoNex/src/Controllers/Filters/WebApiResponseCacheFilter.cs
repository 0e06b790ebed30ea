/*
 * Adds no-cache and no-store Cache-Control directives to successful Web API responses of the
 * controller it decorates. When the executed action carries ApiObjectCacheAttribute, the response
 * headers are left exactly as the action set them.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Filters;
using RENBEBEX.PrinoNex.Controllers.Attributes;

namespace RENBEBEX.PrinoNex.Controllers.Filters
{
    /// <summary>
    /// With Inherited = false, controllers derived from a decorated controller do not pick this
    /// filter up through attribute inheritance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class WebApiResponseCacheFilter : ActionFilterAttribute
    {
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            var excludeFromCachingAttribute = actionExecutedContext.ActionContext.ActionDescriptor.GetCustomAttributes<ApiObjectCacheAttribute>();
            var shouldExcludeFromCaching = excludeFromCachingAttribute.Any();

            // Response is null when the action threw, and IsSuccessStatusCode means 2xx, so error
            // responses are never changed here.
            if (actionExecutedContext.Response != null && actionExecutedContext.Response.IsSuccessStatusCode && !shouldExcludeFromCaching)
            {
                // A header object is created only when absent; an existing one keeps its other
                // directives, such as max-age, while no-cache and no-store are added.
                if (actionExecutedContext.Response.Headers.CacheControl == null)
                {
                    actionExecutedContext.Response.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
                }

                var cacheControl = actionExecutedContext.Response.Headers.CacheControl;
                cacheControl.NoCache = true;
                cacheControl.NoStore = true;
            }

            base.OnActionExecuted(actionExecutedContext);
        }
    }
}
