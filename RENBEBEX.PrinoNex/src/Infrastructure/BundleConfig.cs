/*
 * Registers the WebOptimizer asset pipeline with the service collection and declares the site's
 * script and stylesheet bundles, each mapping a request route to one or more source files.
 * ConfigureBundles is called once while services are set up; the pipeline then answers requests
 * for those routes by concatenating and minifying the listed files in the order given. Most
 * bundles call UseContentRoot, so their relative paths resolve against the application content
 * root rather than the web root, which is why some paths start with wwwroot/ and others with
 * node_modules/ or js/. The MonitorPro bundles instead match files by wildcard and are sent with
 * headers that stop browser caching.
 */
using WebOptimizer;

namespace RENBEBEX.PrinoNex.Infrastructure
{
    using Microsoft.Extensions.DependencyInjection;
    public static class BundleConfig
    {
        /// <summary>
        /// Extension method on IServiceCollection, so startup can call services.ConfigureBundles()
        /// alongside its other registrations; every bundle is declared inside the single
        /// AddWebOptimizer callback below.
        /// </summary>
        public static void ConfigureBundles(this IServiceCollection services)
        {
            // Each AddJavaScriptBundle or AddCssBundle call claims one route; a browser request to
            // that route gets the combined output of the listed files, not the individual files.
            services.AddWebOptimizer(pipeline =>
            {
                // Files are concatenated in array order, so jquery.js must stay ahead of
                // jquery.browser, jquery-ui, bootstrap and the datetimepicker plugin, which extend
                // the jQuery object when they run; moving a library below its dependent would
                // break it at load time.
                pipeline.AddJavaScriptBundle("/js/MasterGeneral.js", new[]
                {
                    "node_modules/core-js/client/shim.min.js",
                    "node_modules/jquery/dist/jquery.js",
                    "node_modules/jquery.browser/dist/jquery.browser.min.js",
                    "node_modules/jquery-ui-dist/jquery-ui.js",
                    "node_modules/bootstrap/dist/js/bootstrap.js",
                    "node_modules/moment/min/moment-with-locales.js",
                    "node_modules/knockout/build/output/knockout-latest.js",
                    "js/datetimepickeraction/jquery.datetimepicker.full.js",
                    "node_modules/js-cookie/src/js.cookie.js",

                    "js/FullScreenModalHandler.js",
                    "js/members/NewsManager.js",
                    "js/MP5Common.js",
                    "js/datetimepickerRENBEBEXFunctions.js",
                    "js/toastr.min.js",
                }).UseContentRoot();

                // Single-file bundle: the route exposes the standalone QueryBuilder build from
                // node_modules, which is not otherwise reachable by URL.
                pipeline.AddJavaScriptBundle("/js/query-builder.js", 
                    "node_modules/jQuery-QueryBuilder/dist/js/query-builder.standalone.min.js"
                    ).UseContentRoot();

                pipeline.AddJavaScriptBundle("/js/MonitorProAngularRunTime2015", "MonitorPro/runtime-es2015.*")
                    .Concatenate().AddResponseHeader("Pragma", "no-cache").AddResponseHeader("Cache-Control","no-cache, no-store,must-revalidate");
                pipeline.AddJavaScriptBundle("/js/MonitorProAngularPolyfills2015", "MonitorPro/polyfills-es2015.*")
                    .Concatenate().AddResponseHeader("Pragma", "no-cache").AddResponseHeader("Cache-Control","no-cache, no-store,must-revalidate");
                pipeline.AddJavaScriptBundle("/js/MonitorProAngularMain2015", "MonitorPro/main-es2015.*")
                    .Concatenate().AddResponseHeader("Pragma", "no-cache").AddResponseHeader("Cache-Control","no-cache, no-store,must-revalidate");
                pipeline.AddJavaScriptBundle("/js/MonitorProAngularRuntime5", "MonitorPro/runtime-es5.*")
                    .Concatenate().AddResponseHeader("Pragma", "no-cache").AddResponseHeader("Cache-Control","no-cache, no-store,must-revalidate");
                pipeline.AddJavaScriptBundle("/js/MonitorProAngularPolyfill5", "MonitorPro/polyfills-es5.*")
                    .Concatenate().AddResponseHeader("Pragma", "no-cache").AddResponseHeader("Cache-Control","no-cache, no-store,must-revalidate");
                pipeline.AddJavaScriptBundle("/js/MonitorProAngularMain5", "MonitorPro/main-es5.*")
                    .Concatenate().AddResponseHeader("Pragma", "no-cache").AddResponseHeader("Cache-Control","no-cache, no-store,must-revalidate");

                // With UseContentRoot, js/MP5.js is read from a js folder at the content root,
                // while wwwroot/js/Tab_MDE.js is read from the web root folder beneath it; both
                // end up in one response.
                pipeline.AddJavaScriptBundle("/js/MainPageTabFunctions.js", new[]
                {
                    "js/MP5.js",
                    "js/jqPlotFunctions.js",
                    "js/TabLoader.js",
                    "js/Tab_Graph.js",
                    "wwwroot/js/Tab_MDE.js",
                }).UseContentRoot();

                // Stylesheets are joined in this order, so for rules of equal specificity a later
                // file such as DataAnalysis.css wins over an earlier one such as tabs.css.
                pipeline.AddCssBundle("/css/MainPageCSSImports.css", new[]
                {
                    "wwwroot/css/jquery.jqplot.css",
                    "css/tabs.css",
                    "css/mde.css",
                    "css/CustomTabs.css",
                    "css/MainPlots.css",
                    "css/Pages/DataAnalysis.css",
                }).UseContentRoot();

                // No UseContentRoot here, so the wildcard is matched against the pipeline's
                // default file provider rather than the content root.
                pipeline.AddCssBundle("/css/MonitorProAngular/Styles", "MonitorPro/styles.*");
                pipeline.AddCssBundle("/css/query-builder.css",
                    "node_modules/jQuery-QueryBuilder/dist/css/query-builder.default.min.css"
                ).UseContentRoot();

                // The theme file follows the base ag-grid.min.css so its rules come later in the
                // combined stylesheet and take precedence where selectors tie.
                pipeline.AddCssBundle("/css/ag-grid.css", new[]
                {
                    "node_modules/ag-grid-community/dist/styles/ag-grid.min.css",
                    "wwwroot/css/ag-grid-theme/ag-grid-theme-renbebex.css",
                }).UseContentRoot();

                pipeline.AddCssBundle("/css/tiny-date-picker.css", new[]
                {
                    "node_modules/tiny-date-picker/tiny-date-picker.min.css"
                }).UseContentRoot();

                pipeline.AddCssBundle("/css/grid-stack",
                    "node_modules/gridstack/dist/gridstack.css"
                ).UseContentRoot();
                // lodash and underscore are listed before gridstack.all.js, so their code precedes
                // it in the combined script and is defined by the time gridstack runs.
                pipeline.AddJavaScriptBundle("/js/grid-stack", new[]
                {
                    "node_modules/lodash/lodash.js",
                    "node_modules/underscore/underscore.js",
                    "node_modules/gridstack/dist/gridstack.all.js",
                }).UseContentRoot();
                // Plotly is served alone so pages that do not chart with it do not download it as
                // part of a larger bundle.
                pipeline.AddJavaScriptBundle("/js/plotly",
                    "node_modules/plotly.js/dist/plotly.min.js"
                ).UseContentRoot();

                // Each Plotly locale gets its own route, one per language, so a page can load just
                // the locale file it needs after the main Plotly bundle; the routes carry no .js
                // extension.
                pipeline.AddJavaScriptBundle("/js/plotly-locale-de",
                    "node_modules/plotly.js/dist/plotly-locale-de.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-el",
                    "node_modules/plotly.js/dist/plotly-locale-el.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-es",
                    "node_modules/plotly.js/dist/plotly-locale-es.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-fi",
                    "node_modules/plotly.js/dist/plotly-locale-fi.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-fr",
                    "node_modules/plotly.js/dist/plotly-locale-fr.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-hi-in",
                    "node_modules/plotly.js/dist/plotly-locale-hi-in.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-hu",
                    "node_modules/plotly.js/dist/plotly-locale-hu.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-ja",
                    "node_modules/plotly.js/dist/plotly-locale-ja.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-km",
                    "node_modules/plotly.js/dist/plotly-locale-km.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-lt",
                    "node_modules/plotly.js/dist/plotly-locale-lt.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-nl",
                    "node_modules/plotly.js/dist/plotly-locale-nl.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-no",
                    "node_modules/plotly.js/dist/plotly-locale-no.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-pl",
                    "node_modules/plotly.js/dist/plotly-locale-pl.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-pt-br",
                    "node_modules/plotly.js/dist/plotly-locale-pt-br.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-ru",
                    "node_modules/plotly.js/dist/plotly-locale-ru.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-sv",
                    "node_modules/plotly.js/dist/plotly-locale-sv.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-tr",
                    "node_modules/plotly.js/dist/plotly-locale-tr.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-vi",
                    "node_modules/plotly.js/dist/plotly-locale-vi.js"
                ).UseContentRoot();
                pipeline.AddJavaScriptBundle("/js/plotly-locale-zh-cn",
                    "node_modules/plotly.js/dist/plotly-locale-zh-cn.js"
                ).UseContentRoot();
                // These jqPlot renderer and plugin files are concatenated in array order; this
                // call has no UseContentRoot, so its js/ paths are resolved through the pipeline's
                // default file provider instead of the content root used by most other bundles.
                pipeline.AddJavaScriptBundle("/js/MainPageJQPlot", new[] 
                {
                    "js/excanvas.js",
                    "js/jqplot_plugins/jqplot.barRenderer.js",
                    "js/jqplot_plugins/jqplot.pieRenderer.js",
                    "js/jqplot_plugins/jqplot.donutRenderer.js",
                    "js/jqplot_plugins/jqplot.enhancedLegendRenderer.js",
                    "js/jqplot_plugins/jqplot.enhancedPieLegendRenderer.js",
                    "js/jqplot_plugins/jqplot.cursor.js",
                    "js/jqplot_plugins/jqplot.dateAxisRenderer.js",
                    "js/jqplot_plugins/jqplot.canvasTextRenderer.js",
                    "js/jqplot_plugins/jqplot.canvasAxisLabelRenderer.js",
                    "js/jqplot_plugins/jqplot.CanvasAxisTickRenderer.js",
                    "js/jqplot_plugins/jqplot.categoryAxisRenderer.js",
                    "js/jqplot_plugins/jqplot.highlighter.js",
                    "js/jqplot_plugins/jqplot.pointLabels.js",
                });

                // A reduced bundle holding only jQuery followed by Bootstrap, which needs jQuery
                // loaded first; it leaves out the plugins and application scripts carried by
                // MasterGeneral.js.
                pipeline.AddJavaScriptBundle("/js/MasterNotLoggedIn", new[]
                {
                    "node_modules/jquery/dist/jquery.js",
                    "node_modules/bootstrap/dist/js/bootstrap.js",
                }).UseContentRoot();

                // The Dropzone stylesheet and script are exposed as a matching pair of routes,
                // FileUploader under /css and /js, so a page includes both to get the styled
                // upload widget.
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
