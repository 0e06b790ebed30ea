/*
 * Registers the WebOptimizer asset pipeline with named bundles that pages request by URL, each
 * serving one or more source files under one route. Bundles marked UseContentRoot resolve their
 * source paths from the content root, so node_modules and js folders are reachable; the others
 * resolve under the web root. The Angular bundles match files by wildcard, so whatever matching
 * names the build produced are picked up without edits here, and they send no-cache headers so
 * browsers refetch after each build.
 */
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
    public static class BundleConfig
    {
        public static void ConfigureBundles(this IServiceCollection services)
        {

            services.AddWebOptimizer(pipeline =>
            {
                // Files are joined in the listed order, so a library must come before files that
                // use it, e.g. jQuery before the jquery.browser plugin.
                pipeline.AddJavaScriptBundle("/js/MasterGeneral.js",
                        //MP5
                        "node_modules/core-js/client/shim.min.js",
                        "node_modules/jquery/dist/jquery.js",   //Overload $.browser -  Required for msie detection in MP5 RSO
                        "node_modules/jquery.browser/dist/jquery.browser.min.js",
                        "node_modules/bootstrap/dist/js/bootstrap.bundle.min.js",
                        "node_modules/moment/min/moment-with-locales.js",
                        "js/datetimepickeraction/jquery.datetimepicker.full.js",
                        "node_modules/js-cookie/src/js.cookie.js",
                        "js/FullScreenModalHandler.js",
                        "js/members/NewsManager.js",
                        "js/MP5Common.js",
                        "js/datetimepickerRENBEBEXFunctions.js",
                        "js/toastr.min.js"
                        )
                        .UseContentRoot();

                // A single file registered as its own bundle exposes that node_modules file under
                // a public URL.
                pipeline.AddJavaScriptBundle("/js/bootstrap.bundle.min.js.map", //Allow developer tools to load bootstrap.bundle.min.js.map so we dont get 404  
                       "node_modules/bootstrap/dist/js/bootstrap.bundle.min.js.map")
                       .UseContentRoot();

                pipeline.AddCssBundle("/Content/dist/css/bootstrap.css.map", //Allow developer tools to load bootstrap.bundle.min.js.map so we dont get 404  
                       "node_modules/bootstrap/dist/css/bootstrap.css.map")
                       .UseContentRoot();

                // The pattern has no extension, so every file whose name starts with scripts is
                // matched and joined into one response.
                pipeline.AddJavaScriptBundle("/js/MonitorProAngularScripts", "MonitorPro/scripts*")
                        .Concatenate()
                        .AddResponseHeader("Pragma", "no-cache")
                        .AddResponseHeader("Cache-Control", "no-cache, no-store,must-revalidate");

                pipeline.AddJavaScriptBundle("/js/MonitorProAngularRuntime", "MonitorPro/runtime*.js")
                        .Concatenate()
                        .AddResponseHeader("Pragma", "no-cache")
                        .AddResponseHeader("Cache-Control", "no-cache, no-store,must-revalidate");

                pipeline.AddJavaScriptBundle("/js/MonitorProAngularPolyfill", "MonitorPro/polyfills*.js")
                        .Concatenate()
                        .AddResponseHeader("Pragma", "no-cache")
                        .AddResponseHeader("Cache-Control", "no-cache, no-store,must-revalidate");

                pipeline.AddJavaScriptBundle("/js/MonitorProAngularMain", "MonitorPro/main*.js")
                        .Concatenate()
                        .AddResponseHeader("Pragma", "no-cache")
                        .AddResponseHeader("Cache-Control", "no-cache, no-store,must-revalidate");

                // Under UseContentRoot a file in wwwroot must be named with that folder in its
                // path.
                pipeline.AddJavaScriptBundle("/js/MainPageTabFunctions.js",
                        "js/MP5.js",
                        "js/TabLoader.js",
                        "wwwroot/js/Tab_MDE.js")
                        .UseContentRoot();

                // No UseContentRoot here, so the pattern is resolved under the web root, like the
                // other Angular bundles.
                pipeline.AddCssBundle("/css/MonitorProAngular/Styles", "MonitorPro/styles*.css");

                pipeline.AddCssBundle("/css/tiny-date-picker.css",
                        "node_modules/tiny-date-picker/tiny-date-picker.min.css")
                        .UseContentRoot();

                // A smaller script set holding only jQuery and Bootstrap.
                pipeline.AddJavaScriptBundle("/js/MasterNotLoggedIn",
                         "node_modules/jquery/dist/jquery.js",
                         "node_modules/bootstrap/dist/js/bootstrap.bundle.min.js")
                       .UseContentRoot();

                // Styles and script for the uploader are separate bundles, so a page needs both.
                pipeline.AddCssBundle("/css/FileUploader",
                        "node_modules/dropzone/dist/dropzone.css"
                        ).UseContentRoot();

                pipeline.AddJavaScriptBundle("/js/FileUploader",
                         "node_modules/dropzone/dist/dropzone.js"
                        ).UseContentRoot();

            });
        }
    }
}
