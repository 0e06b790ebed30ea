using System.Web;
using System.Web.Mvc;
using RENBEBEX.PrinoNex.ErrorHandler;
using RENBEBEX.PrinoNex.Controllers.Filters;

namespace RENBEBEX.PrinoNex
{
    /// <summary>
    /// Registers MVC filters that apply to every controller action.
    /// </summary>
    public sealed class FilterConfig
    {
        /// <summary>
        /// Filters run in the order they were added when they share the same scope and order.
        /// </summary>
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            // Error handling attribute that also logs to App Insights.
            filters.Add(new AiHandleErrorAttribute());

            // Handle anti-forgery token failures.
            filters.Add(new HandleAntiForgeryExceptionAttribute());

            // Forces no-cache for outbound responses.
            // WARNING: Assumes that ALL actions in our MVC system need to disable page caching.
            filters.Add(new GlobalResponseCacheFilter());
        }
    }
}
