/*
 * Rejects AJAX requests to the actions it decorates by reporting them as unauthorized, and answers
 * them with an uncached JSON redirect to the current path; non-AJAX requests pass through.
 */
using System.Web;
using System.Web.Mvc;
using RENBEBEX.PrinoNex.Models;

namespace RENBEBEX.PrinoNex.Controllers.Filters
{
    public class AjaxRedirectFilterAttribute : AuthorizeAttribute
    {
        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            var request = httpContext.Request;
            var isAjax = request.IsAjaxRequest();

            // Authorization succeeds only for non-AJAX requests; an AJAX request leads to
            // HandleUnauthorizedRequest.
            return isAjax == false;

        }

        protected override void HandleUnauthorizedRequest(AuthorizationContext filterContext)
        {
            // No-cache, an already-expired Expires value and no-store together keep the browser
            // from reusing this redirect answer.
            filterContext.HttpContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            filterContext.HttpContext.Response.Expires = -1;
            filterContext.HttpContext.Response.Cache.SetNoStore();

            // AllowGet is required because MVC's JsonResult refuses GET requests by default, and
            // AJAX GETs reach this path too.
            filterContext.Result = new JsonResult { Data = new RedirectResponse<string>(filterContext.HttpContext.Request.Url.AbsolutePath), JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }
    }
}
