/*
 * Serves graph widgets on dashboards. It renders their settings form and chart partial, saves
 * edited settings, and creates a new line-chart widget from a drill-down click. Most actions load
 * the stored dashboard widget and check the caller's access to its dashboard, database or
 * selection. They then read the linked data widget row through a repository that a factory builds
 * from the widget's DatabaseId. Settings are stored as a JSON string on the widget: they are
 * deserialized into GraphWidgetSettings, changed, and serialized back before saving. Extra
 * settings for a chart type go to a handler from the settings handler factory, and that handler
 * may be absent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway.Interfaces;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Charting;
using RENBEBEX.PrinoNex.Interfaces.Services.Charting;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.ViewModels.Graphing;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Newtonsoft.Json;
using DashboardWidget = RENBEBEX.BOL.Domain.Dashboards.DashboardWidget;

namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// All actions sit under the GraphWidget route prefix, the same name passed to the base
    /// constructor.
    /// </summary>
    [Route("GraphWidget")]
    [IgnoreSelectionValidation]
    public class GraphWidgetController : BaseWidgetController
    {
        private readonly ISaveEntity<DashboardWidget> _widgetSaver;
        /// <summary>
        /// Returns a dashboard only for a user who can reach it. The actions treat a null result as
        /// forbidden.
        /// </summary>
        private readonly GatewayDashboardRepository _legacyDashboardRepository;
        private readonly GatewayDatabaseRepository _gatewayDatabaseRepository;
        private readonly ITranslationService _translationService;
        private readonly ISelectionDetailsManager _selectionDetailsManager;
        /// <summary>
        /// Factory keyed by database id. Each call returns a repository that reads data widget rows
        /// from that database.
        /// </summary>
        private readonly Func<int, IGetEntity<int, tblDataWidget>> _dataWidgetRepositoryFactory;
        private readonly IDashboardWidgetCopyManager _dashboardWidgetCopyManager;
        private readonly IGraphWidgetGenerator _graphWidgetGenerator;
        /// <summary>
        /// Factory keyed by database id that returns the saver used to insert new data widget rows
        /// into that database.
        /// </summary>
        private readonly Func<int, ISaveEntity<tblDataWidget>> _dataWidgetSaver;
        private readonly IWidgetSettingsHandlerFactory _widgetSettingsHandlerFactory;
        /// <summary>
        /// Factory keyed by database id that returns the access checker used to confirm the user
        /// may use the selection behind a data widget.
        /// </summary>
        private readonly Func<int, IObjectAccessRepository> _funcObjectAccessRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IDashboardRepository _dashboardRepository;

        public GraphWidgetController(IGetEntity<int, DashboardWidget> getDashboardWidget, IGetEntity<int, WidgetType> getWidgetType, IRoleChecker roleChecker, ISaveEntity<DashboardWidget> widgetSaver, GatewayDashboardRepository legacyDashboardRepository, GatewayDatabaseRepository gatewayDatabaseRepository, ITranslationService translationService, ISelectionDetailsManager selectionDetailsManager, Func<int, IGetEntity<int, tblDataWidget>> dataWidgetRepositoryFactory, IDashboardWidgetCopyManager dashboardWidgetCopyManager, IGraphWidgetGenerator graphWidgetGenerator, Func<int, ISaveEntity<tblDataWidget>> dataWidgetSaver, IWidgetSettingsHandlerFactory widgetSettingsHandlerFactory, Func<int, IObjectAccessRepository> funcObjectAccessRepository, IUserPrincipalityFactory userPrincipalityFactory, IDashboardRepository dashboardRepository)
            : base("GraphWidget", getDashboardWidget, getWidgetType, roleChecker)
        {
            _widgetSaver = widgetSaver;
            _legacyDashboardRepository = legacyDashboardRepository;
            _gatewayDatabaseRepository = gatewayDatabaseRepository;
            _translationService = translationService;
            _selectionDetailsManager = selectionDetailsManager;
            _dataWidgetRepositoryFactory = dataWidgetRepositoryFactory;
            _dashboardWidgetCopyManager = dashboardWidgetCopyManager;
            _graphWidgetGenerator = graphWidgetGenerator;
            _dataWidgetSaver = dataWidgetSaver;
            _widgetSettingsHandlerFactory = widgetSettingsHandlerFactory;
            _funcObjectAccessRepository = funcObjectAccessRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _dashboardRepository = dashboardRepository;
        }

        /// <summary>
        /// Builds the settings partial, but only when the widget already has Settings JSON; an
        /// empty string gives 400. The dashboard list holds every dashboard the user can reach,
        /// with each id written as an invariant-culture string.
        /// </summary>
        protected override ActionResult CreateSettings(DashboardWidget widget, WidgetType widgetType)
        {
            UserPrincipalities principalities = _userPrincipalityFactory.GetPrincipalities();
            if (!string.IsNullOrEmpty(widget.Settings))
            {
                GraphWidgetSettingsViewModel settingsViewModel = new GraphWidgetSettingsViewModel()
                {
                    Widget = widget,
                    Settings = JsonConvert.DeserializeObject<GraphWidgetSettings>(widget.Settings),
                    Dashboards = _dashboardRepository.GetForUserAsync(principalities).GetAwaiter().GetResult().Select(d => new SelectListItem()
                    {
                        Text = d.Name,
                        Value = d.Id.ToString(CultureInfo.InvariantCulture)
                    }).ToList()
                };

                // The handler is chosen by chart type. When none exists, the null-conditional
                // skips the extra view model setup.
                IWidgetSettingsHandler widgetSettingsHandler = _widgetSettingsHandlerFactory.GetHandler(settingsViewModel.Settings.ChartType);
                widgetSettingsHandler?.SetupViewModel(settingsViewModel, widget)
                    .GetAwaiter()
                    .GetResult();

                // A blank entry is inserted at index 0 and preselected after the handler has run,
                // so no dashboard is chosen by default.
                settingsViewModel.Dashboards.Insert(0, new SelectListItem { Text = "", Value = "", Selected = true });
                settingsViewModel.SummaryFunctions = GetSummaryFunctions();
                settingsViewModel.SummaryPeriods = GetSummaryPeriods();

                // Requires DatabaseId to have a value. A missing DataWidgetId becomes 0 through
                // GetValueOrDefault.
                IGetEntity<int, tblDataWidget> dataWidgetRepository = _dataWidgetRepositoryFactory(widget.DatabaseId.Value);
                tblDataWidget dataWidget = dataWidgetRepository.Get(widget.DataWidgetId.GetValueOrDefault());
                if (dataWidget != null)
                {
                    // The async selection lookup runs inside Task.Run and is blocked on, because
                    // this override returns synchronously.
                    SelectionSummary selectionSummary = Task.Run(async () =>
                    {
                        SelectionSummary result = await _selectionDetailsManager.GetDetailsAsync(dataWidget.lSelectionID).ConfigureAwait(false);
                        return result;
                    }).Result;

                    // Compliances are reported as present exactly when the selection summary does
                    // not say NoThresholds.
                    settingsViewModel.DoesSelectionHaveCompliances = !selectionSummary.NoThresholds;
                }

                return PartialView("Settings", settingsViewModel);
            }

            return StatusCode((int)HttpStatusCode.BadRequest, "Requested Widget Data Invalid");
        }

        /// <summary>
        /// Renders the chart partial only when the Settings JSON is present, a database is set,
        /// that database is among the user's databases, the data widget row exists, and the user
        /// has permission on its selection. Access failures return Forbid, and any other gap falls
        /// through to 400.
        /// </summary>
        protected override ActionResult CreateWidget(DashboardWidget widget, WidgetType widgetType)
        {
            UserPrincipalities principalities = UserPrincipalityFactory.GetPrincipalities();
            if (!string.IsNullOrEmpty(widget.Settings))
            {
                if (widget.DatabaseId.HasValue)
                {
                    IEnumerable<Database> databases = _gatewayDatabaseRepository.ListDatabasesForUser(principalities);
                    if (!databases.Any(d => d.Id == widget.DatabaseId))
                    {
                        return Forbid();
                    }

                    GraphWidgetViewModel model = new GraphWidgetViewModel();

                    model.Widget = widget;

                    IGetEntity<int, tblDataWidget> dataWidgetRepository = _dataWidgetRepositoryFactory(widget.DatabaseId.Value);
                    model.DataWidget = dataWidgetRepository.Get(widget.DataWidgetId.GetValueOrDefault());
                    
                    if (model.DataWidget != null)
                    {
                        if (!_funcObjectAccessRepository(widget.DatabaseId.Value).CheckPermissionAsync(principalities, ObjectType.Selection, model.DataWidget.lSelectionID).GetAwaiter().GetResult())
                        {
                            return Forbid();
                        }

                        return PartialView("Index", model);
                    }
                }
            }

            return StatusCode((int)HttpStatusCode.BadRequest, "Widget not setup correctly");
        }

        /// <summary>
        /// Saves the graph widget settings and returns the updated widget.
        /// </summary>
        [HttpPost]
        [Route("SaveSettings")]
        public ActionResult SaveSettings([FromForm]GraphWidgetSettingsViewModel model)
        {
            // Loads the stored widget by the posted id, so the dashboard, database and settings
            // used below come from storage, not from the form.
            DashboardWidget widget = _getDashboardWidget.Get(model.Widget.Id);

            if (widget != null)
            {
                UserPrincipalities principalities = UserPrincipalityFactory.GetPrincipalities();
                IDashboardInfo dashboard = _legacyDashboardRepository.GetDashboardForUser(widget.DashboardId, principalities.GetUserId());
                
                if (dashboard != null)
                {
                    // Editing starts from the stored settings, so fields that this form does not
                    // post, such as ChartType, are kept.
                    GraphWidgetSettings widgetSettings = JsonConvert.DeserializeObject<GraphWidgetSettings>(widget.Settings);

                    if (model.Settings != null)
                    {
                        widgetSettings.YAxisMax = model.Settings.YAxisMax;
                        widgetSettings.YAxisMin = model.Settings.YAxisMin;
                        widgetSettings.Threshold = model.Settings.Threshold;

                        // Posted summary values replace the stored ones and switch Threshold off,
                        // so a saved widget never has both. If none are posted but the stored
                        // settings had them, they are cleared to empty strings.
                        if (model.Settings.AreSummaryValuesSet())
                        {
                            widgetSettings.Summary = model.Settings.Summary;
                            widgetSettings.SummaryPeriod = model.Settings.SummaryPeriod;
                            widgetSettings.Threshold = false;
                        }
                        else if (widgetSettings.AreSummaryValuesSet())
                        {
                            widgetSettings.Summary = string.Empty;
                            widgetSettings.SummaryPeriod = string.Empty;
                        }
                    }
                    else
                    {
                        // With no settings posted at all, only the axis limits are cleared and
                        // every other stored setting stays.
                        widgetSettings.YAxisMax = null;
                        widgetSettings.YAxisMin = null;
                    }
                    
                    widget.Settings = JsonConvert.SerializeObject(widgetSettings);
                    // The title is HTML-decoded before it is stored.
                    widget.Title = WebUtility.HtmlDecode(model.Widget.Title);

                    // The widget is updated before the handler's extra settings and any copy run.
                    // A later Forbid for the copy target therefore does not undo this save.
                    _widgetSaver.Update(widget, principalities.GetUserId());

                    IWidgetSettingsHandler widgetSettingsHandler = _widgetSettingsHandlerFactory.GetHandler(widgetSettings.ChartType);
                    widgetSettingsHandler?.SaveAdditionalSettings(model, widget).GetAwaiter().GetResult();

                    // A CopyToDashboardId of 0 means no copy. A nonzero target must be a dashboard
                    // the user can reach, or the result is Forbid.
                    if (model.CopyToDashboardId != 0)
                    {
                        IDashboardInfo copyToDashboard = _legacyDashboardRepository.GetDashboardForUser(model.CopyToDashboardId, principalities.GetUserId());
                        if (copyToDashboard != null)
                        {
                            _dashboardWidgetCopyManager.Copy(widget.Id, copyToDashboard.lDashboardID, model.RemoveOnCopy);

                            // When the original is removed on copy, the RemoveWidget partial is
                            // returned so it can leave the current dashboard. Otherwise the
                            // updated widget is re-rendered.
                            if (model.RemoveOnCopy)
                            {
                                return PartialView("RemoveWidget", widget);
                            }
                        }
                        else
                        {
                            return Forbid();
                        }
                    }

                    // CreateWidget ignores its widget type argument, so passing null is enough
                    // here.
                    return CreateWidget(widget, null);
                }
                else
                {
                    return Forbid();
                }
            }

            return StatusCode((int)HttpStatusCode.BadRequest, "Requested Widget Data Invalid");
        }
        
        /// <summary>
        /// Handle the creation of a widgets for an illustration or detailed charting when the user
        /// clicks on a particular point.
        /// </summary>
        [Route("add/{dashboardId:int}")]
        [HttpPost]
        public async Task<ActionResult> CreateWidgetFromDrillDown(int dashboardId, [FromBody] CreateWidgetFromDrillDownViewModel model)
        {
            // Clones a source widget onto the target dashboard as a new widget that is backed by a
            // new data widget row. The user must reach the target dashboard and hold permission on
            // the source selection.
            UserPrincipalities principalities = UserPrincipalityFactory.GetPrincipalities();
            DashboardWidget widget = _getDashboardWidget.Get(model.WidgetId);

            if (widget != null)
            {
                IDashboardInfo targetDashboard = _legacyDashboardRepository.GetDashboardForUser(dashboardId, principalities.GetUserId());
                if (targetDashboard == null)
                {
                    return Forbid();
                }

                WidgetType widgetType = _getWidgetType.Get(widget.WidgetTypeId);
                if (widgetType != null)
                {
                    IGetEntity<int, tblDataWidget> dataWidgetRepository = _dataWidgetRepositoryFactory(widget.DatabaseId.Value);
                    tblDataWidget dataWidget = dataWidgetRepository.Get(widget.DataWidgetId.GetValueOrDefault());
                    if (dataWidget != null)
                    {
                        if (!_funcObjectAccessRepository(widget.DatabaseId.Value).CheckPermissionAsync(principalities, ObjectType.Selection, dataWidget.lSelectionID).GetAwaiter().GetResult())
                        {
                            return Forbid();
                        }

                        SummaryDrillDownDetails drillDownDetails = null;
                        // Drill-down details are built only when both category and series ids are
                        // positive. Otherwise chart settings load without them, and the start and
                        // end dates fall back to the source data widget's dates.
                        if (model.CategoryId > 0 && model.SeriesId > 0)
                        {
                            drillDownDetails = new SummaryDrillDownDetails
                            {
                                CategoryId = model.CategoryId,
                                SeriesId = model.SeriesId,
                                StartDate = model.StartDate,
                                EndDate = model.EndDate
                            };
                        }

                        ChartSettings chartSettings = await _graphWidgetGenerator.LoadChartSettings(model.WidgetId,
                            drillDownDetails
                        ).ConfigureAwait(false);
                        
                        // The loaded chart settings are read as line chart settings, and their
                        // lists are joined with commas into the new row; for example, sample
                        // points 3 and 7 become "3,7".
                        LineChartSettings lineChartSettings = chartSettings as LineChartSettings;
                        tblDataWidget entity = new tblDataWidget
                        {
                            bDeleted = 0,
                            dtUpdate = DateTime.Now,
                            dtEnd = drillDownDetails?.EndDate ?? dataWidget.dtEnd,
                            dtStart = drillDownDetails?.StartDate ?? dataWidget.dtStart,
                            lSelectionID = dataWidget.lSelectionID,
                            lUpdateUserID = dataWidget.lUpdateUserID,
                            sSamplePoints = string.Join(",", lineChartSettings.SamplePoints),
                            sSites = string.Join(",", lineChartSettings.Sites),
                            sSources = string.Join(",", lineChartSettings.Sources),
                            sVariables = string.Join(",", lineChartSettings.Variables)
                        };

                        ISaveEntity<tblDataWidget> entitySaver = _dataWidgetSaver(widget.DatabaseId.Value);
                        // Add returns the new row id. That id is stored on the entity and then
                        // linked to the widget as its DataWidgetId.
                        entity.lWidgetID = entitySaver.Add(entity);

                        widget.DataWidgetId = entity.lWidgetID;
                        // The new settings JSON holds only chart type, subtype and threshold, so
                        // axis limits and summary settings are not carried over from the source.
                        widget.Settings = JsonConvert.SerializeObject(new GraphWidgetSettings
                        {
                            ChartType = lineChartSettings.GraphType,
                            SubType = lineChartSettings.GraphSubType,
                            Threshold = lineChartSettings.IncludeThresholdData
                        });

                        // Resetting Id to 0 lets Add insert a new widget instead of reusing the
                        // source record. Add's returned id is assigned back on the last step.
                        widget.Id = 0;
                        widget.DashboardId = dashboardId;
                        widget.Title = model.Title;
                        // The row is moved before Height is overwritten, which places the clone
                        // directly below the source. For example, a source at row 2 with height 4
                        // gives a clone at row 6, 12 wide and 6 high, in column 0.
                        widget.Row += widget.Height;
                        widget.Height = 6;
                        widget.Width = 12;
                        widget.Column = 0;
                        widget.Id = _widgetSaver.Add(widget);

                        // Returns the empty widget shell from the Dashboard views, wrapping the
                        // new widget and the source widget's type.
                        return ExternalPartialView("../Dashboard/_EmptyWidget", new DashboardWidgetViewModel { Widget = widget, WidgetType = widgetType });
                    }
                }
            }

            return StatusCode((int)HttpStatusCode.BadRequest, "Widget not setup correctly");
        }

        /// <summary>
        /// Summary function options. The leading blank item means no summary, and each value is the
        /// code stored in the Summary setting; only the labels are translated.
        /// </summary>
        private List<SelectListItem> GetSummaryFunctions()
        {
            List<SelectListItem> summaryList = new List<SelectListItem>();
            //Defaults for the graph widget select lists
            summaryList.Add(new SelectListItem { Text = "", Value = "" });
            summaryList.Add(new SelectListItem { Text = _translationService.GetTranslation("Maximum"), Value = "MAX" });
            summaryList.Add(new SelectListItem { Text = _translationService.GetTranslation("Minimum"), Value = "MIN" });
            summaryList.Add(new SelectListItem { Text = _translationService.GetTranslation("Average"), Value = "AVG" });
            summaryList.Add(new SelectListItem { Text = _translationService.GetTranslation("LineGraph20Percentile"), Value = "PERCENT_80" });
            summaryList.Add(new SelectListItem { Text = _translationService.GetTranslation("LineGraph10Percentile"), Value = "PERCENT_90" });
            summaryList.Add(new SelectListItem { Text = _translationService.GetTranslation("LineGraph5Percentile"), Value = "PERCENT_95" });
            return summaryList;
        }

        /// <summary>
        /// Summary period options. The leading blank item means no period, and each value is the
        /// code stored in SummaryPeriod.
        /// </summary>
        private List<SelectListItem> GetSummaryPeriods()
        {
            List<SelectListItem> summaryPeriods = new List<SelectListItem>();
            //Defaults for the graph widget select lists
            summaryPeriods.Add(new SelectListItem { Text = "", Value = "" });
            summaryPeriods.Add(new SelectListItem { Text = _translationService.GetTranslation("Hour"), Value = "HOUR" });
            summaryPeriods.Add(new SelectListItem { Text = _translationService.GetTranslation("Day"), Value = "DAY" });
            summaryPeriods.Add(new SelectListItem { Text = _translationService.GetTranslation("Week"), Value = "WEEK" });
            summaryPeriods.Add(new SelectListItem { Text = _translationService.GetTranslation("Month"), Value = "MONTH" });
            summaryPeriods.Add(new SelectListItem { Text = _translationService.GetTranslation("Year"), Value = "YEAR" });
            return summaryPeriods;
        }
    }
}
