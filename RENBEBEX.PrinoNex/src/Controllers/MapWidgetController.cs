/*
 * Serves the map dashboard widget under the MapWidget route by rendering it, building its settings
 * form and saving those settings. Rendering reads the widget's JSON Settings as a MapConfiguration
 * and shows the Index partial only when the current user's principalities have permission on the
 * configured selection in the configured database. The settings form lists the user's dashboards
 * as copy targets. SaveSettings stores the title, can copy or move the widget to another
 * dashboard, and then re-renders it through CreateWidget. Async repository calls are waited on
 * synchronously inside these ActionResult-returning methods.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.PrinoNex.Controllers.Factories;
using RENBEBEX.PrinoNex.Models.Mapping;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Route("MapWidget")]
    [Controllers.Attributes.IgnoreSelectionValidation]
    public class MapWidgetController : BaseWidgetController
    {
        private readonly ISaveEntity<DashboardWidget> _widgetSaver;
        /// <summary>
        /// Dashboard lookup by user. SaveSettings uses it to confirm that the user can get both the
        /// widget's own dashboard and any copy target.
        /// </summary>
        private readonly GatewayDashboardRepository _legacyDashboardRepository;
        private readonly IDashboardWidgetCopyManager _dashboardWidgetCopyManager;
        /// <summary>
        /// Given a database id, yields that database's object access repository, which is asked
        /// whether the user may see the configured selection.
        /// </summary>
        private readonly Func<int, IObjectAccessRepository> _funcObjectAccessRepository;
        private readonly IDashboardRepository _dashboardRepository;

        public MapWidgetController
        (
            IGetEntity<int, DashboardWidget> getDashboardWidget,
            IGetEntity<int, WidgetType> getWidgetType,
            IRoleChecker roleChecker,
            ISaveEntity<DashboardWidget> widgetSaver,
            GatewayDashboardRepository legacyDashboardRepository,
            IDashboardWidgetCopyManager dashboardWidgetCopyManager,
            Func<int, IObjectAccessRepository> funcObjectAccessRepository,
            IDashboardRepository dashboardRepository
        )
            : base("MapWidget", getDashboardWidget, getWidgetType, roleChecker)
        {
            _legacyDashboardRepository = legacyDashboardRepository;
            _widgetSaver = widgetSaver;
            _dashboardWidgetCopyManager = dashboardWidgetCopyManager;
            _funcObjectAccessRepository = funcObjectAccessRepository;
            _dashboardRepository = dashboardRepository;
        }

        /// <summary>
        /// Returns 400 when no settings are stored, Forbid when the user lacks permission on the
        /// configured selection, and otherwise the Index partial with the widget. widgetType is not
        /// read, so SaveSettings can pass null.
        /// </summary>
        protected override ActionResult CreateWidget(DashboardWidget widget, WidgetType widgetType)
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();

            if (string.IsNullOrEmpty(widget.Settings))
            {
                return StatusCode(400, "Widget not setup correctly");
            }

            var viewModel = new MapViewModel
            {
                Widget = widget
            };

            // The settings are read as a MapConfiguration. Its DatabaseId picks which database's
            // access repository is asked, and its SelectionId is the object checked.
            var config = JsonConvert.DeserializeObject<MapConfiguration>(widget.Settings); 
            if (!_funcObjectAccessRepository(config.DatabaseId).CheckPermissionAsync(principalities, ObjectType.Selection, config.SelectionId).GetAwaiter().GetResult())
                return Forbid();

            return PartialView("Index", viewModel);
        }

        /// <summary>
        /// Builds the settings form from the widget and every dashboard returned for the user, as
        /// text/value pairs with invariant-culture ids.
        /// </summary>
        protected override ActionResult CreateSettings(DashboardWidget widget, WidgetType widgetType)
        {
            var principalities = UserPrincipalityFactory.GetPrincipalities();

            var viewModel = new MappingWidgetSettingsViewModel();
            viewModel.Widget = widget;
            viewModel.Dashboards = _dashboardRepository.GetForUserAsync(principalities).GetAwaiter().GetResult().Select(d =>
                new SelectListItem
                {
                    Text = d.Name,
                    Value = d.Id.ToString(CultureInfo.InvariantCulture)
                }).ToList();
            // A blank entry goes first and is selected, so by default no copy target is chosen.
            // SaveSettings treats a CopyToDashboardId of 0 as no copy.
            viewModel.Dashboards.Insert(0, new SelectListItem { Text = "", Value = "", Selected = true });

            return PartialView("Settings", viewModel);
        }

        [HttpPost]
        [Route("SaveSettings")]
        public ActionResult SaveSettings([FromForm] MappingWidgetSettingsViewModel model)
        {
            // Only the title is taken from the posted widget, and the stored widget is reloaded by
            // id. An unknown id gives 400, and a dashboard the user cannot get gives Forbid.
            var widget = _getDashboardWidget.Get(model.Widget.Id);
            if (widget != null)
            {
                var principalities = UserPrincipalityFactory.GetPrincipalities();

                var legacyDashboard = _legacyDashboardRepository.GetDashboardForUser(widget.DashboardId, principalities.GetUserId());
                if(legacyDashboard != null)
                {
                    widget.Title = model.Widget.Title;
                    // The title is saved before any copy, so a Forbid for the copy target below
                    // still leaves the new title stored.
                    _widgetSaver.Update(widget, principalities.GetUserId());

                    if (model.CopyToDashboardId != 0)
                    {
                        // The target dashboard is checked with the same per-user lookup as the
                        // source. A target the user cannot get gives Forbid and no copy is made.
                        var copyDashboard = _legacyDashboardRepository.GetDashboardForUser(model.CopyToDashboardId, principalities.GetUserId());
                        if (copyDashboard != null)
                        {
                            // The copy manager receives the source widget id, the target
                            // dashboard's id and the RemoveOnCopy flag.
                            _dashboardWidgetCopyManager.Copy(widget.Id, copyDashboard.lDashboardID, model.RemoveOnCopy);
                            if (model.RemoveOnCopy)
                            {
                                // When the widget is moved rather than copied, the RemoveWidget
                                // partial is returned with the saved widget instead of
                                // re-rendering it.
                                return PartialView("../RemoveWidget", widget);
                            }
                        }
                        else
                        {
                            return Forbid();
                        }
                    }

                    // Re-rendering repeats the settings and selection permission checks in
                    // CreateWidget. null is passed for the type because CreateWidget does not read
                    // it.
                    return CreateWidget(widget, null);
                }
                else
                {
                    return Forbid();
                }                
            }
            return StatusCode(400, "Requested Widget Data Invalid");
        }
    }
}
