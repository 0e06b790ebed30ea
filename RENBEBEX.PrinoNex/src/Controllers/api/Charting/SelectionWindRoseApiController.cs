/*
 * Serves wind rose charts for one selection: it generates chart data, saves a chart to a dashboard
 * and pages the underlying data as a table. Each request is turned into WindRoseChartSettings
 * whose database and selection ids come from the route. These settings go to the base charting
 * controller, which generates charts, pages results and saves dashboard widgets. Saving hands the
 * base three callbacks: one builds the generic widget row, one stores the wind-rose settings
 * against that row's widget id, and one serializes the graph settings used by older charting code.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.WindRoseCharts;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.DAL;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.Charting;
using RENBEBEX.PrinoNex.Models.Api.Response.Charting;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System.Globalization;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.DAL.Entities.Dashboards;

namespace RENBEBEX.PrinoNex.Controllers.api.Charting
{
    /// <summary>
    /// Access needs the WindRose feature plus object access to the selection named by the
    /// selectionId route value.
    /// </summary>
    [Route("api/{databaseId:int}/selections/{selectionId:int}/chart/windrose")]
    [FeatureAuthorize(FeatureCode.WindRose)]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    [UnchangedCase]
    public class SelectionWindRoseApiController : BaseChartingApiController
    {
        #region Init

        /// <summary>
        /// Stores the wind-rose-specific settings, keyed by a dashboard widget id.
        /// </summary>
        private readonly IDataWidgetWindRoseRepository _dataWidgetWindRoseRepository;
        /// <summary>
        /// Supplies the paged rows for the drill-down table.
        /// </summary>
        private readonly IWindRoseListManager _windRoseListManager;
        /// <summary>
        /// Also passed to the base; kept here to read the current user's principalities when a
        /// widget is saved.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public SelectionWindRoseApiController(IChartGenerator chartGenerator,
                                              BOL.Interfaces.Repositories.Data.ISaveEntity<BOL.Domain.Dashboards.DashboardWidget> saveWidget,
                                              BOL.Interfaces.Repositories.Data.IGetEntity<string, WidgetType> getWidgetType,
                                              BOL.Interfaces.Repositories.Gateway.Dashboards.IGatewayDashboardRepository dashboardRepository,
                                              BOL.Interfaces.Repositories.Data.Dashboards.IDataWidgetRepository dataWidgetRepository,
                                              IMapper mapper,
                                              BOL.Interfaces.Services.Tables.IPaginationService paginationService,
                                              IDataWidgetWindRoseRepository dataWidgetWindRoseRepository,
                                              IWindRoseListManager windRoseListManager,
                                              IObjectAccessRepository objectAccessRepository,
                                              IUserPrincipalityFactory userPrincipalityFactory) :
            base(chartGenerator,
                saveWidget,
                getWidgetType,
                dashboardRepository,
                dataWidgetRepository,
                mapper,
                paginationService,
                objectAccessRepository,
                userPrincipalityFactory)
        {
            _dataWidgetWindRoseRepository = dataWidgetWindRoseRepository;
            _windRoseListManager = windRoseListManager;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        #endregion Init

        // Examples:
        //   /api/1/selections/124/chart/windrose

        #region Methods

        /// <summary>
        /// Retrieves the wind rose chart data for the desired selection.
        /// /api/1/selections/124/chart/windrose
        /// </summary>
        [HttpPost("")]
        public async Task<IActionResult> GetDataAsync(int databaseId, int selectionId, [FromBody] GenerateWindRoseChartRequest request)
        {
            // The body supplies dates, speeds, segment count and variable ids, while the route
            // supplies the database and the selection.
            var chartSettings = ConvertToWindRoseSettings(databaseId, selectionId, request);
            var data = await GenerateChartAsync(chartSettings).ConfigureAwait(false);
            // The base returns a general chart result; the as cast yields null when that result is
            // not WindRoseChartData, and that null goes to the response constructor.
            return Ok(new GenerateWindRoseChartResponse(data as WindRoseChartData));
        }

        /// <summary>
        /// Saves the wind rose chart to the desired dashboard.
        /// /api/1/selections/124/chart/windrose/dashboard
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("dashboard")]
        public Task<IActionResult> AddToDashboardAsync([FromBody] AddWindRoseToDashboardRequest request)
        {
            // Read once up front, so the widget factory below uses these principalities whenever
            // it runs.
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The database id is read from route values because this action does not bind it as a
            // parameter, and the title is HTML-decoded before it is saved. The factory fills the
            // generic row with the chart's start and end dates, the selection from the route, the
            // current desktop user and the site id as invariant-culture text. Sample points,
            // sources and variables are left empty.
            return AddToDashboardAsync(request.DashboardId,
                                       Convert.ToInt32(RouteData.Values["databaseId"]),
                                       System.Web.HttpUtility.HtmlDecode(request.Title),
                                       request.ChartSettings.GraphType,
                                       () =>
                                           new tblDataWidget
                                           {
                                               bDeleted = false,
                                               dtEnd = request.ChartSettings.End,
                                               dtStart = request.ChartSettings.Start,
                                               dtUpdate = DateTime.Now,
                                               lSelectionID = Convert.ToInt32(RouteData.Values["selectionId"]),
                                               lUpdateUserID = principalities.GetDesktopUserId(),
                                               sSamplePoints = string.Empty,
                                               sSites = request.ChartSettings.SiteId.ToString(CultureInfo.InvariantCulture),
                                               sSources = string.Empty,
                                               sVariables = string.Empty
                                           },
                                       async dataWidget =>
                                       {
                                           // Only the wind-rose fields are copied here; dates,
                                           // site and selection already sit on the generic widget
                                           // row built by the factory.
                                           var windRoseChartSettings = new WindRoseChartSettings
                                           {
                                               MaxSpeed = request.ChartSettings.MaxSpeed,
                                               MinSpeed = request.ChartSettings.MinSpeed,
                                               NumberOfSegments = request.ChartSettings.NumberOfSegments,
                                               SamplePointId = request.ChartSettings.SamplePointId,
                                               WindDirectionVariableId = request.ChartSettings.WindDirectionVariableId,
                                               WindSpeedVariableId = request.ChartSettings.WindSpeedVariableId
                                           };
                                           // Keyed by the lWidgetID of the widget passed to this
                                           // callback, which links the wind-rose settings to that
                                           // widget row.
                                           await _dataWidgetWindRoseRepository.SaveAsync(dataWidget.lWidgetID, windRoseChartSettings).ConfigureAwait(false);
                                       },
                                       () =>
                                       {
                                           // Only chart type and subtype are serialized; the
                                           // wind-rose details live in the separate settings saved
                                           // by the previous callback.
                                           var graphSettings = new BOL.ClientData.Dashboards.GraphWidget.GraphWidgetSettings
                                           {
                                               // setting the chart type for old charting purposes e.g. printing
                                               ChartType = request.ChartSettings.GraphType,
                                               SubType = request.ChartSettings.GraphSubType
                                           };
                                           return JsonConvert.SerializeObject(graphSettings);
                                       });
        }

        /// <summary>
        /// Retrieves the drill down wind rose data.
        /// /api/1/selections/124/chart/windrose/table/{page}/{size}/{dir}/{sort}
        /// </summary>
        /// <param name="databaseId"></param>
        /// <param name="selectionId"></param>
        /// <param name="page">Representing the page number of the grid</param>
        /// <param name="size">Representing the size of the page</param>
        /// <param name="sort">Column used for sorting</param>
        /// <param name="dir">Indicates whether descending or ascending sorting is used</param>
        /// <param name="settings">The wind rose settings to we being used</param>
        /// <returns></returns>
        [HttpGet]
        [Route("table/{page}/{size}/{dir}/{sort}")]
        public Task<IActionResult> GetPageAsync(int databaseId, int selectionId, int page, int size, string sort, string dir, string settings)
        {
            // The settings query value holds the same JSON shape as the POST body, so the table
            // uses the same chart settings as the chart itself.
            var request = JsonConvert.DeserializeObject<GenerateWindRoseChartRequest>(settings);
            var rosesettings = ConvertToWindRoseSettings(databaseId, selectionId, request);

            // The base receives the settings and the page size, while page, direction and sort
            // reach the list manager only through this callback; dir goes before sort, matching
            // the route order.
            return GetDataPagedAsync(rosesettings, size, () => _windRoseListManager.GetDataAsync(rosesettings, page, size, dir, sort));
        }

        /// <summary>
        /// Builds settings only from its arguments: the selection and database always come from the
        /// caller's route values, never from the body, so they match the selectionId checked by
        /// ObjectAuthorize.
        /// </summary>
        private static WindRoseChartSettings ConvertToWindRoseSettings(int databaseId, int selectionId, GenerateWindRoseChartRequest request)
        {
            return new WindRoseChartSettings
            {
                DatabaseId = databaseId,
                EndDate = request.End,
                GraphSubType = request.GraphSubType,
                GraphType = request.GraphType,
                Id = request.Id,
                SelectionId = selectionId,
                StartDate = request.Start,
                MaxSpeed = request.MaxSpeed,
                MinSpeed = request.MinSpeed,
                NumberOfSegments = request.NumberOfSegments,
                SamplePointId = request.SamplePointId,
                SiteId = request.SiteId,
                WindDirectionVariableId = request.WindDirectionVariableId,
                WindSpeedVariableId = request.WindSpeedVariableId
            };
        }

        #endregion Methods
    }
}
