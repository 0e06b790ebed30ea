/*
 * Registers URL routing: ignore rules come first so axd handlers, Crystal Reports image handlers,
 * report pages and the web manifest bypass MVC, then attribute routes, then convention routes that
 * are tried in registration order with the first match winning.
 */
using System.Web.Mvc;
using System.Web.Routing;
using RENBEBEX.PrinoNex.Controllers;

namespace RENBEBEX.PrinoNex
{
    public sealed class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            routes.IgnoreRoute("CrystalImageHandler.aspx/{*pathInfo}");
            routes.IgnoreRoute("members/CrystalImageHandler.aspx/{*pathInfo}");
            routes.IgnoreRoute("reports/{resource}.aspx/{*pathInfo}");

			//
			// Web App Manifest
			// https://web.dev/add-manifest/
			//
			routes.IgnoreRoute("manifest.webmanifest");

			//
			// Where the new attribute routing for the webiste starts.
			//
			routes.MapMvcAttributeRoutes();

            // Both paging values are optional, so ActionPlans/Index and ActionPlans/Index/20
            // (lPageSize 20) both land on ActionPlans.Index.
            routes.MapRoute(
            "ActionPlans",
            "ActionPlans/Index/{lPageSize}/{lPageNumber}",
            new {controller = "ActionPlans", action = "Index", lPageSize = UrlParameter.Optional, lPageNumber = UrlParameter.Optional}
            );

            routes.MapRoute(
            "MPBreaches",
            "ActionPlans/MPBreaches/{lSelectionID}",
            new { controller = "ActionPlans", action = "MPBreaches", lSelectionID = UrlParameter.Optional }
            );

            // No controller default here: admin/Users goes to UsersController.Index, while a bare
            // admin falls through to Default as controller admin.
            routes.MapRoute(
                "Admin",
                "admin/{controller}/{action}/{id}",
                new { action = "Index", id = UrlParameter.Optional }
                );

            routes.MapRoute(
                "NonAdminPlans",
                "ActionPlans/Plan/{id}",
                new { controller = "ActionPlans", action = "Plan", id = UrlParameter.Optional }
                );

            routes.MapRoute(
                "Members",
                "members/{controller}/{action}/{id}",
                new { action = "Index", id = UrlParameter.Optional }
                );

            // Last resort: an empty path resolves to DefaultController.Index.
            routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = "Default", action = "Index", id = UrlParameter.Optional }
                );
        }
    }
}
