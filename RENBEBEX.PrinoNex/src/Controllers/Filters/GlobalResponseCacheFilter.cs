using System;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace RENBEBEX.PrinoNex.Controllers.Filters
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class GlobalResponseCacheFilter : ActionFilterAttribute
    {
        /// <summary>
        /// Runs after each MVC action and marks the response as neither cacheable nor storable,
        /// through the ASP.NET cache policy, before the base filter runs.
        /// </summary>
        [OutputCache(Location = OutputCacheLocation.None)]
        public override void OnActionExecuted(ActionExecutedContext context)
        {
            
            // SetCacheability emits no-cache and SetNoStore adds no-store; both directives are
            // needed to stop browsers from keeping a copy at all.
            context.RequestContext.HttpContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            context.RequestContext.HttpContext.Response.Cache.SetNoStore();

            base.OnActionExecuted(context);
        }
    }
}
