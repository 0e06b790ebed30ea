/*
 * Chooses a UI language for each MVC request: the "Lang" query string first, then the
 * LanguageSetting cookie, then the value Settings already holds. The choice is stored in session,
 * written back through Settings, and applied to the current thread's cultures so later formatting
 * and resource lookups use it.
 */
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Controllers.Filters
{
    public sealed class PrinoNexInternationalizationAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            base.OnActionExecuting(filterContext);

            Settings settings = new Settings();

            var cookie = filterContext.HttpContext.Request.Cookies["LanguageSetting"];
            var defaultLanguage = string.Empty;

            // For example, ?Lang=fr-FR wins even when the cookie holds en-GB.
            if (!string.IsNullOrEmpty(System.Web.HttpContext.Current.Request.QueryString["Lang"]))
            {
                defaultLanguage = System.Web.HttpContext.Current.Request.QueryString["Lang"];
            }
            else if (cookie != null && !string.IsNullOrEmpty(cookie.Values["LanguageSetting"]))
            {
                defaultLanguage = cookie.Values["LanguageSetting"];
            }
            else
            {
                defaultLanguage = settings.LanguageSetting;
            }

            // Store selected language in session
            filterContext.HttpContext.Session["SelectedLanguage"] = defaultLanguage;
            // Assigning the chosen value first lets SaveCookieIfChanged compare and persist the
            // new value.
            settings.LanguageSetting = defaultLanguage;
            settings.SaveCookieIfChanged();
            // CultureInfo accepts neutral names such as "fr", and CreateSpecificCulture turns "fr"
            // into a specific culture for formatting; an unknown name makes these constructors
            // throw CultureNotFoundException.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(defaultLanguage);
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(defaultLanguage);
        }
    }
}
