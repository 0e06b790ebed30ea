/*
 * Renders MVC partial views and builds content URLs from code that runs outside a controller,
 * using the current HttpContext.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace RENBEBEX.PrinoNex.Controllers.HtmlHelpers
{
    /// <summary>
    /// An empty controller that only gives the view context a controller instance and a controller
    /// route value.
    /// </summary>
    public class WebFormController : Controller
    {
    }

    public static class WebFormMVCUtil
    {
        public static void RenderPartial(string partialName, object model)
        {
            var wrapper = new HttpContextWrapper(HttpContext.Current);
            var routeData = new RouteData();
            routeData.Values.Add("controller", typeof(WebFormController).Name);
            using (var controller = new WebFormController())
            {
                var controllerContext = new ControllerContext(new RequestContext(wrapper, routeData), controller);

                // The controller route value set above decides which view folder the engines
                // search besides the shared ones.
                IView view = ViewEngines.Engines.FindPartialView(controllerContext, partialName).View;
                var viewContext = new ViewContext(controllerContext, view,
                    new ViewDataDictionary { Model = model },
                    new TempDataDictionary(), HttpContext.Current.Response.Output);

                // Output goes straight to the current response writer, not to a returned string.
                view.Render(viewContext, HttpContext.Current.Response.Output);
            }
        }

        public static string CreateContentUrl(string url)
        {
            var wrapper = new HttpContextWrapper(HttpContext.Current);
            return UrlHelper.GenerateContentUrl(url, wrapper);
        }
    }
}
