/*
 * Redirects plain-HTTP MVC requests to HTTPS when forms authentication is configured with
 * RequireSSL, and marks that redirect as uncacheable; secure requests, or a configuration without
 * the flag, pass through unchanged.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace RENBEBEX.PrinoNex.Controllers.Filters
{
    public sealed class SSLActionFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            base.OnActionExecuting(filterContext);

            if (filterContext.HttpContext.Request.IsSecureConnection == false)
            {
                // RequireSSL reflects the requireSSL setting of the forms authentication
                // configuration.
                var shouldForceSSL = FormsAuthentication.RequireSSL;

                if (shouldForceSSL)
                {
                    HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    filterContext.HttpContext.Response.Expires = -1;
                    filterContext.HttpContext.Response.Cache.SetNoStore();

                    var url = filterContext.HttpContext.Request.Url.ToString().Replace("http:", "https:");
                    // The single-argument Redirect ends the response, so the action does not go on
                    // to run.
                    filterContext.HttpContext.Response.Redirect(url);
                }
            }
        }
    }
}
