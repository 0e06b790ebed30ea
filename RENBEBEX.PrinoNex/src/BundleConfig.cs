/*
 * Registers the site's script and style bundles, grouped by page area, into the collection it is
 * given. RegisterBundles switches optimizations off for debug builds and then calls each group
 * method once; the groups only add bundles and share no other state. ScriptBundle and StyleBundle
 * minify their output when optimizations are on, while the plain Bundle objects for the Angular
 * build only concatenate. Most bundles rely on the library's default file ordering; only
 * ~/js/MasterGeneral is pinned to include order through ForceOrdered.
 */
using System.Web;
using System.Web.Optimization;
using RENBEBEX.PrinoNex.AppCode;

namespace RENBEBEX.PrinoNex
{
	/// <Summary>
	/// Handles bundling of css and javascript files to reduce http requests.
	/// </Summary>
	public sealed class BundleConfig
	{
		/// <Summary>
		/// Sets js and css style bundles to be reference.
		/// </Summary>
		public static void RegisterBundles(BundleCollection bundles)
		{
			// When WebHelpers.IsDebug() is true, optimizations are off and a bundle renders as one
			// reference per file, unminified; otherwise it renders as a single combined, minified
			// request.
			BundleTable.EnableOptimizations = !WebHelpers.IsDebug();
			// The groups use distinct virtual paths, so no bundle here is registered twice and the
			// call order does not change any bundle's contents.
			MvcTemplateBundles(bundles);
			MasterPageBundles(bundles);
			AdminBundles(bundles);
			MainPageBundles(bundles);
			ComplianceBundles(bundles);
			ControlPanelBundles(bundles);
			HomeBundles(bundles);
			MonitorProAngular(bundles);
		}

		//
		// http://www.asp.net/mvc/tutorials/mvc-4/bundling-and-minification
		//
		/// <Summary>
		/// Bundles sets css and script for older versions of the website that have been using MVC.
		/// </Summary>
		static void MvcTemplateBundles(BundleCollection bundles)
		{
			bundles.Add(new ScriptBundle("~/bundles/jstree").Include("~/js/jstree3/jstree.js"));
			// The trailing * takes every file in ~/js whose name starts with jquery.validate, so
			// adding a matching file there adds it to this bundle without an edit here.
			bundles.Add(new ScriptBundle("~/bundles/jqueryval").Include("~/js/jquery.validate*"));

			// The wildcard after modernizr- matches the version-suffixed file name in ~/Scripts,
			// so a version change needs no edit here; if two versions sit side by side, both are
			// included.
			bundles.Add(new ScriptBundle("~/bundles/modernizr").Include("~/Scripts/modernizr-*"));

            bundles.Add(new ScriptBundle("~/bundles/AutoAddAntiForgeryToken")
                .Include("~/js/AutoAddAntiForgeryToken.js"));


			bundles.Add(new ScriptBundle("~/bundles/RENBEBEXGatewayDB").Include(
						"~/js/RENBEBEXGatewayDB.js"));

			bundles.Add(new ScriptBundle("~/bundles/MP5Common")
				.Include("~/js/MP5Common.js"));

			// Without CssRewriteUrlTransform, relative urls in these files resolve against the
			// bundle's virtual folder ~/Content once optimized, which is the home folder of the
			// first three files but not of ~/css/mde.css.
			bundles.Add(new StyleBundle("~/Content/css")
				.Include("~/Content/bootstrap.css", "~/Content/site.css", "~/Content/bootstrap-responsive.css", "~/css/mde.css"));

			// The overrides file is listed second so its rules come after those of
			// HomepageManager.css in the combined stylesheet.
			bundles.Add(new StyleBundle("~/bundles/HomeDashboard")
				.Include(
					"~/css/HomepageManager.css",
					"~/Content/HomepageDashboardOverrides.css"));

			// The bundle path mirrors the theme folder ~/js/jstree3/themes/default/, so relative
			// image urls in style.css still resolve from the right folder once bundled.
			bundles.Add(new StyleBundle("~/js/jstree3/themes/default/jsTree").Include(
				"~/js/jstree3/themes/default/style.css"));

			// Takes the package's prebuilt minified file straight from node_modules rather than a
			// copy under ~/js.
			bundles.Add(new ScriptBundle("~/bundles/AjaxUnobtrusive")
					.Include("~/node_modules/jquery-ajax-unobtrusive/dist/jquery.unobtrusive-ajax.min.js"));
        }

        //
        // Angular App Bundle References
        // These gets generated when the variables are assigned in angular.json file then the Angular is compiled.
        // So in order to run - Angular.json file needs ng build to help create dist files with javascript and css that is outputted in the Angular json file. 
        // So then we can reference it here and it'll be updated each time. 
        //
		static void MonitorProAngular(BundleCollection bundles)
		{
			// A plain Bundle applies no transform, so the Angular output is served as built. The *
			// after each file stem matches whatever suffix the build gives the file; if older
			// builds are left in dist, every matching file is concatenated into the bundle.
			bundles.Add(new Bundle("~/bundles/MonitorProAngularRunTime2015").Include("~/Areas/MonitorProWorkspace/dist/MonitorPro/runtime-es2015.*"));
			bundles.Add(new Bundle("~/bundles/MonitorProAngularPolyfills2015").Include("~/Areas/MonitorProWorkspace/dist/MonitorPro/polyfills-es2015.*"));
			bundles.Add(new Bundle("~/bundles/MonitorProAngularMain2015").Include("~/Areas/MonitorProWorkspace/dist/MonitorPro/main-es2015.*"));

			// The es5 set mirrors the es2015 set with its own three bundles, so a page can
			// reference either set on its own.
			bundles.Add(new Bundle("~/bundles/MonitorProAngularRuntime5").Include("~/Areas/MonitorProWorkspace/dist/MonitorPro/runtime-es5.*"));
			bundles.Add(new Bundle("~/bundles/MonitorProAngularPolyfill5").Include("~/Areas/MonitorProWorkspace/dist/MonitorPro/polyfills-es5.*"));
			bundles.Add(new Bundle("~/bundles/MonitorProAngularMain5").Include("~/Areas/MonitorProWorkspace/dist/MonitorPro/main-es5.*"));

			// Unlike the scripts, the Angular styles go through StyleBundle and are minified when
			// optimizations are on; with no CssRewriteUrlTransform, their relative urls resolve
			// against ~/Content/MonitorProAngular once bundled.
			bundles.Add(new StyleBundle("~/Content/MonitorProAngular/Styles").Include("~/Areas/MonitorProWorkspace/dist/MonitorPro/styles.*"));
		}

        //
        // Master Page References
        // aspx
        //
		static void MasterPageBundles(BundleCollection bundles)
		{
			// Each file uses CssRewriteUrlTransform, so relative urls inside them still resolve
			// from their own folders once optimizations are on.
			bundles.Add(new StyleBundle("~/css/MasterGeneral")
                .Include("~/node_modules/jquery-ui-dist/jquery-ui.css", new CssRewriteUrlTransform())
                .Include("~/node_modules/bootstrap/dist/css/bootstrap.css", new CssRewriteUrlTransform())
                .Include("~/node_modules/@fortawesome/fontawesome-pro/css/all.min.css", new CssRewriteUrlTransform())
                .Include("~/node_modules/chosen-js/chosen.css", new CssRewriteUrlTransform())
                .Include("~/js/datetimepickeraction/jquery.datetimepicker.css", new CssRewriteUrlTransform())
                .Include("~/css/toastr.min.css", new CssRewriteUrlTransform())
            );
            //
            // UI-Theme
            //
            bundles.Add(new StyleBundle("~/css/MasterV3JQUI").Include
				("~/css/bootstrap-theme/jquery-ui-1.10.3.custom.css", new CssRewriteUrlTransform()).Include
				("~/css/bootstrap-theme/jquery-ui-1.10.3.ehsmods.css"));

			// NotLoggedIn
			bundles.Add(new ScriptBundle("~/js/MasterNotLoggedIn").Include(
				"~/node_modules/jquery/dist/jquery.js",
				"~/node_modules/bootstrap/dist/js/bootstrap.js"
				));


            // ForceOrdered keeps this exact order: the core-js shim loads first, and jQuery comes
            // before jquery.browser, jQuery UI, Bootstrap and the datetimepicker plugin, which all
            // build on jQuery.
            bundles.Add(new ScriptBundle("~/js/MasterGeneral").Include(
				"~/node_modules/core-js/client/shim.min.js",
				"~/node_modules/jquery/dist/jquery.js",
				"~/node_modules/jquery.browser/dist/jquery.browser.min.js",
				"~/node_modules/jquery-ui-dist/jquery-ui.js",
                "~/node_modules/bootstrap/dist/js/bootstrap.js",
                "~/node_modules/moment/min/moment-with-locales.js",
                "~/node_modules/knockout/build/output/knockout-latest.js",
                "~/js/datetimepickeraction/jquery.datetimepicker.full.js",
                "~/node_modules/js-cookie/src/js.cookie.js",
                "~/js/FullScreenModalHandler.js",
                "~/js/members/NewsManager.js",
				"~/js/MP5Common.js",
                "~/js/datetimepickerRENBEBEXFunctions.js",
                "~/js/toastr.min.js"
            ).ForceOrdered());
        }

        //
        // Admin References
        // aspx
        //
        static void AdminBundles(BundleCollection bundles)
		{
			// Each admin page script gets its own single-file bundle, so a page loads only its own
			// code.
			bundles.Add(new ScriptBundle("~/js/AdminObjectNamesTranslation").Include(
				"~/js/Admin/AdminDisplayNameTranslation.js"
				));
			bundles.Add(new ScriptBundle("~/js/AdminEditUser").Include(
				"~/js/Admin/AdminEditUser.js"
				));
			bundles.Add(new ScriptBundle("~/js/AdminCustomiseSite").Include(
				"~/js/Admin/AdminCustomiseSite.js"
				));
        }


        //
        // Main Page
        //
        static void MainPageBundles(BundleCollection bundles)
        {
            // Only the last two includes rewrite relative urls; the first group resolves them
            // against the bundle folder ~/css, the home folder of all of them but
            // Pages/MembersDefault.css.
            bundles.Add(new StyleBundle("~/css/MainPageCSSImports").Include(
                "~/css/jquery.jqplot.css",
                "~/css/tabs.css",
                "~/css/mde.css",
                "~/css/CustomTabs.css",
                "~/css/MainPlots.css",
                "~/css/HomepageManager.css",
                "~/css/Pages/MembersDefault.css")

                .Include(
                    "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/styles/jqx.base.css",
                    new CssRewriteUrlTransform())
                .Include(
                    "~/css/SelectionEditor.css",
                    new CssRewriteUrlTransform()
                )
            );

            // Pairs with the ~/js/JqueryBuilder bundle below; both take the package's prebuilt
            // minified dist files.
            bundles.Add(new StyleBundle("~/css/JqueryBuilder").Include(
                "~/node_modules/jQuery-QueryBuilder/dist/css/query-builder.default.min.css"
            ));

            // excanvas.js is listed ahead of the jqPlot plugin renderers; this bundle has no
            // ForceOrdered, so the library's default ordering applies to the list.
            bundles.Add(new ScriptBundle("~/js/MainPageJQPlot").Include(
                "~/js/excanvas.js",
                "~/js/plugins/jqplot.barRenderer.js",
                "~/js/plugins/jqplot.pieRenderer.js",
                "~/js/plugins/jqplot.donutRenderer.js",
                "~/js/plugins/jqplot.enhancedLegendRenderer.js",
                "~/js/plugins/jqplot.enhancedPieLegendRenderer.js",
                "~/js/plugins/jqplot.cursor.js",
                "~/js/plugins/jqplot.dateAxisRenderer.js",
                "~/js/plugins/jqplot.canvasTextRenderer.js",
                "~/js/plugins/jqplot.canvasAxisLabelRenderer.js",
                "~/js/plugins/jqplot.CanvasAxisTickRenderer.js",
                "~/js/plugins/jqplot.categoryAxisRenderer.js",
                "~/js/plugins/jqplot.highlighter.js",
                "~/js/plugins/jqplot.pointLabels.js"));

            bundles.Add(new ScriptBundle("~/js/FileUploader").Include(
                "~/node_modules/dropzone/dist/dropzone.js"
            ));

            bundles.Add(new ScriptBundle("~/js/JqueryBuilder").Include(
                "~/node_modules/jQuery-QueryBuilder/dist/js/query-builder.standalone.min.js"
            ));

            // The same file list is registered again as ~/js/MainPageTabFunctionsDataEntry, so a
            // change here must be repeated there to keep both pages alike.
            bundles.Add(new ScriptBundle("~/js/MainPageTabFunctions").Include(
                "~/js/MP5.js",
                "~/js/jqPlotFunctions.js",
                "~/js/TabLoader.js",
                "~/js/Tab_Graph.js",
                "~/js/Tab_MDE.js",
                "~/js/Tab_MDE_ImportLog.js"));

            // Same thing but different page
            bundles.Add(new ScriptBundle("~/js/MainPageTabFunctionsDataEntry").Include(
                "~/js/MP5.js",
                "~/js/jqPlotFunctions.js",
                "~/js/TabLoader.js",
                "~/js/Tab_Graph.js",
                "~/js/Tab_MDE.js",
                "~/js/Tab_MDE_ImportLog.js"));

            // jqxcore.js comes first and the widget parts follow; the same list is registered for
            // the compliance pages as ~/js/MembersComplianceJQWidgets, so the two must change
            // together.
            bundles.Add(new ScriptBundle("~/js/MainPageJQWidgets").Include(
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxcore.js",
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxdata.js",
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxbuttons.js",
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxscrollbar.js",
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxmenu.js",
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxgrid.js",
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxgrid.edit.js",
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxgrid.selection.js",
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxnumberinput.js",
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxgrid.columnsresize.js",
                "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxdata.js"
            ));

            //
            // Commercial Hompage Manager only
            //
            bundles.Add(new ScriptBundle("~/js/MainPageHomepageManager").Include(
                "~/js/members/HomepageManager.js"));

            //
            // Main page
            //

            bundles.Add(new ScriptBundle("~/js/MainPageCode").Include(
                "~/js/members/Default.js"
            ));
        }


        //
        // Compliance References
        //
        static void ComplianceBundles(BundleCollection bundles)
		{
			// The only file goes through CssRewriteUrlTransform, so jqx.base.css keeps resolving
			// its relative urls from its vendor folder rather than from ~/css.
			bundles.Add(new StyleBundle("~/css/MembersComplianceGeneral").Include(
			   "~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/styles/jqx.base.css", new CssRewriteUrlTransform()));

			bundles.Add(new ScriptBundle("~/js/MembersComplianceJQExtras").Include());



			// Same file list as ~/js/MainPageJQWidgets, under a compliance path.
			bundles.Add(new ScriptBundle("~/js/MembersComplianceJQWidgets").Include(
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxcore.js",
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxdata.js",
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxbuttons.js",
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxscrollbar.js",
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxmenu.js",
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxgrid.js",
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxgrid.edit.js",
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxgrid.selection.js",
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxnumberinput.js",
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxgrid.columnsresize.js",
				"~/Content/vendors/jqwidgets-ver3.2.1/jqwidgets/jqxdata.js"));

			// compliancegridmanagerCP.js is listed before Compliance.js.
			bundles.Add(new ScriptBundle("~/js/MembersCompliance").Include(
				"~/js/members/compliancegridmanagerCP.js",
				"~/js/members/Compliance.js"));

			// The grid scripts start with ComplianceGridMain.js and end with the post-setup
			// functions; default ordering applies here too.
			bundles.Add(new ScriptBundle("~/js/ComplianceGridJS").Include(
				"~/js/ComplianceGrid/ComplianceGridMain.js",
				"~/js/ComplianceGrid/ComplianceGridUI.js",
				"~/js/ComplianceGrid/ComplianceGridGeneralFunctions.js",
				"~/js/ComplianceGrid/ComplianceGridThreshold.js",
				"~/js/ComplianceGrid/ComplianceGridThresholdRule.js",
				"~/js/ComplianceGrid/ComplianceGridThresholdLevelType.js",
				"~/js/ComplianceGrid/ComplianceGridPostSetupFunctions.js"));
		}


        //
        // Control Panel
        //
		static void ControlPanelBundles(BundleCollection bundles)
		{
			bundles.Add(new StyleBundle("~/css/MembersControlPanel").Include(
				"~/css/Pages/ControlPanel.css"
				));

			//
			// This css shared by both dashboard and controlpanel
			//
			bundles.Add(new StyleBundle("~/css/DashboardGeneral").Include(
				"~/css/jquery.jqplot.css",
				"~/css/CustomTabs.css",
				"~/css/DashPlots.css"));

			bundles.Add(new ScriptBundle("~/js/MembersControlPanel").Include(
				"~/js/Pages/ControlPanel.js"));
			//
			// js shared by dashboard and control panel
			//
			bundles.Add(new ScriptBundle("~/js/MembersObligationIssuingAuthority").Include(
				"~/js/MP5.js",
				"~/js/TabLoader.js",
				"~/js/members/ObligationIssuingAuthority.js"));

			// Begins with the same MP5.js and TabLoader.js as the issuing-authority bundle above,
			// then adds this page's own script.
			bundles.Add(new ScriptBundle("~/js/MembersObligationType").Include(
				"~/js/MP5.js",
				"~/js/TabLoader.js",
				"~/js/members/ObligationType.js"));

			bundles.Add(new ScriptBundle("~/bundles/ActionCenterMyTasks")
				.Include("~/js/RENBEBEX-ActionCenter-MyTasks.js"));
		}

        //
        // Homepage
        //
		static void HomeBundles(BundleCollection bundles)
		{
			// HomepageManager.css is also pulled in by ~/css/MainPageCSSImports and
			// ~/bundles/HomeDashboard.
			bundles.Add(new StyleBundle("~/css/MembersHome").Include(
				"~/css/HomepageManager.css"
				));

			//
			// Gadgets and Favourites are loaded in ajax calls using the Home controller but they have script and
			// css for it loaded in the header and it's referenced here.
			//
			bundles.Add(new ScriptBundle("~/js/MembersFavourites").Include(
				"~/js/members/HomepageManager.js",
				"~/js/members/Favourites.js"));
		}
    }
}
