/*
 * Catches anti-forgery token failures in MVC actions, leaves a flag in TempData and redirects to
 * the sign-in route instead of rendering an error page.
 */
using System.Web.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Filters
{
    public sealed class HandleAntiForgeryExceptionAttribute : HandleErrorAttribute
    {
        public HandleAntiForgeryExceptionAttribute()
        {
            // The base ExceptionType is reused as the filter's match type in OnException.
            this.ExceptionType = typeof(HttpAntiForgeryException);
        }

        public override void OnException(ExceptionContext filterContext)
        {
            // IsAssignableFrom also matches subclasses; any other exception is left unhandled for
            // other filters.
            if (this.ExceptionType.IsAssignableFrom(filterContext.Exception.GetType()))
            {
                // TempData survives one redirect, so the request that follows can read the "XSRF"
                // entry.
                filterContext.Controller.TempData["XSRF"] = "XSRFError";
                filterContext.ExceptionHandled = true;
                // "signin" is a relative URL, so it resolves against the current request path.
                filterContext.Result = new RedirectResult("signin");
            }
        }
    }
}
