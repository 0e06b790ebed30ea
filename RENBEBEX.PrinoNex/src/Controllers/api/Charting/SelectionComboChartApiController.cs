/*
 * Serves combo (bar plus line) chart data for one selection, pages the same data as a table, and
 * saves the chart to a dashboard. A private static converter turns a GenerateComboChartRequest
 * plus the route ids into ComboChartSettings; GetDataAsync and both GetPageAsync overloads use it.
 * The page actions first deserialise the request from a JSON query string. GetDataAsync sends the
 * settings to the base GenerateChartAsync, while the page actions go through IComboListManager.
 * AddToDashboardAsync stores the bar-axis lists in a tblDataWidget row and the line-axis lists and
 * limits through the secondary-axis repository, keyed by the widget id, with the display options
 * kept as JSON.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.ComboCharts;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.DAL.Entities.Dashboards;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Charting;
using RENBEBEX.PrinoNex.Models.Responses.Charting;
using RENBEBEX.PrinoNex.Models.Responses.TableBuilders;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using DashboardWidget = RENBEBEX.BOL.Domain.Dashboards.DashboardWidget;

namespace RENBEBEX.PrinoNex.Controllers.api.Charting
{
    /// <summary>
    ///     API Controller for Selection Combo Charts
    /// </summary>
    [Route("api/{databaseId:int}/selections/{selectionId:int}/chart/combo")]
    [FeatureAuthorize(FeatureCode.ChartData)]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    public class SelectionComboChartApiController : BaseChartingApiController
    {
        /// <summary>
        /// The same instance is forwarded to the base constructor; it is kept here for
        /// AddToDashboardAsync.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        /// <summary>
        /// Supplies the table rows for both GetPageAsync overloads, which call two different
        /// GetDataAsync overloads on it.
        /// </summary>
        private readonly IComboListManager _comboListManager;

        /// <summary>
        /// Holds the line (secondary) axis of a saved combo widget under its widget id, because the
        /// tblDataWidget row built in AddToDashboardAsync carries only the bar-axis lists.
        /// </summary>
        private readonly IDataWidgetSecondaryAxisRepository _dataWidgetSecondaryAxisRepository;

        public SelectionComboChartApiController(
            IChartGenerator chartGenerator,
            ISaveEntity<DashboardWidget> saveWidget,
            IGetEntity<string, WidgetType> getWidgetType,
            IGatewayDashboardRepository dashboardRepository,
            IDataWidgetRepository dataWidgetRepository,
            IMapper mapper,
            IPaginationService paginationService,
            IComboListManager comboListManager,
            IDataWidgetSecondaryAxisRepository dataWidgetSecondaryAxisRepository,
            IObjectAccessRepository objectAccessRepository,
            IUserPrincipalityFactory userPrincipalityFactory)
            : base(
                chartGenerator,
                saveWidget,
                getWidgetType,
                dashboardRepository,
                dataWidgetRepository,
                mapper,
                paginationService,
                objectAccessRepository,
                userPrincipalityFactory)
        {
            this._comboListManager = comboListManager;
            this._dataWidgetSecondaryAxisRepository = dataWidgetSecondaryAxisRepository;
            this._userPrincipalityFactory = userPrincipalityFactory;
        }


        /// <summary>
        ///     Get or generate data for the current user and requested combo chart
        /// </summary>
        /// <param name="databaseId">The database id.</param>
        /// <param name="selectionId">The selection id.</param>
        /// <param name="request">The request.</param>
        /// <returns>
        ///     A list of all the bar available data points
        /// </returns>
        [HttpPost]
        [UnchangedCase]
        public async Task<IActionResult> GetDataAsync(int databaseId, int selectionId,
            [FromBody] GenerateComboChartRequest request)
        {
            // Uses the same conversion as the page actions, so a chart and its table built from
            // one request share identical settings.
            var chartSettings = ConvertToComboChartSettings(databaseId, selectionId, request);

            var data = await this.GenerateChartAsync(chartSettings).ConfigureAwait(false);

            return this.Ok(new GenerateComboChartResponse(data as ComboChartData));
        }

        /// <summary>
        ///     Adds the chart to dashboard.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>OK on success</returns>
        [HttpPost]
        [Route("dashboard")]
        [UnchangedCase]
        public Task<IActionResult> AddToDashboardAsync([FromBody] AddComboToDashboardRequest request)
        {
            // Resolved once per request and captured by the row-building callback for
            // lUpdateUserID.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();

            // The database and selection ids are read from the class route, where both are :int
            // constrained, because this action binds only the body. The title is HTML-decoded
            // before storage.
            return this.AddToDashboardAsync(
                request.DashboardId,
                Convert.ToInt32(RouteData.Values["databaseId"]),
                HttpUtility.HtmlDecode(request.Title),
                request.ChartSettings.GraphType,
                () =>
                {
                    // Bar-axis sample points and variables are joined with ", " in invariant
                    // culture, so [3, 7] is stored as "3, 7", unlike the bar controller's "3,7".
                    // The line-axis lists are not in this row, and sSites and sSources are stored
                    // as empty strings.
                    return new tblDataWidget
                    {
                        bDeleted = false,
                        dtEnd = request.ChartSettings.EndDate,
                        dtStart = request.ChartSettings.StartDate,
                        dtUpdate = DateTime.Now,
                        lSelectionID = Convert.ToInt32(RouteData.Values["selectionId"]),
                        lUpdateUserID = userPrincipalities.GetDesktopUserId(),
                        sSamplePoints = string.Join(", ",
                            request.ChartSettings.BarSamplePoints.Select(s =>
                                s.ToString(CultureInfo.InvariantCulture))),
                        sSites = string.Empty,
                        sSources = string.Empty,
                        sVariables = string.Join(", ",
                            request.ChartSettings.BarVariables.Select(s => s.ToString(CultureInfo.InvariantCulture)))
                    };
                },
                async (dataWidget) =>
                {
                    // Create settings for secondary axis of combo charts
                    var lineChartSettings = new LineChartSettings();
                    // This callback receives the widget row and writes the line-axis lists and
                    // limits under its lWidgetID, so the row passed in must already carry its id.
                    lineChartSettings.SecondarySamplePoints.AddRange(request.ChartSettings.LineSamplePoints);
                    lineChartSettings.SecondaryVariables.AddRange(request.ChartSettings.LineVariables);
                    lineChartSettings.SecondaryYAxisMax = request.ChartSettings.LineYAxisMax;
                    lineChartSettings.SecondaryYAxisMin = request.ChartSettings.LineYAxisMin;
                    // The line axis's invert and log flags travel with its limits in
                    // LineChartSettings, while the bar axis's flags go into the JSON below.
                    lineChartSettings.SecondaryYAxisInvert = request.ChartSettings.LineYAxisInvert;
                    lineChartSettings.SecondaryYAxisLog = request.ChartSettings.LineYAxisLog;

                    // Save secondary axis values
                    await this._dataWidgetSecondaryAxisRepository.SaveAsync(dataWidget.lWidgetID, lineChartSettings)
                        .ConfigureAwait(false);
                },
                () =>
                {
                    // Create graph settings JSON
                    var graphSettings = new GraphWidgetSettings
                    {
                        // Additional values for primary axis (standard)
                        ChartType = request.ChartSettings.GraphType,
                        SubType = request.ChartSettings.GraphSubType,
                        Summary = request.ChartSettings.SummaryFunction,
                        SummaryPeriod = request.ChartSettings.SummaryPeriod,
                        Threshold = false,
                        YAxisMax = request.ChartSettings.BarYAxisMax,
                        YAxisMin = request.ChartSettings.BarYAxisMin,

                        // Additional values for combo charts
                        MarkerType = request.ChartSettings.MarkerType,
                        XAxisTitle = request.ChartSettings.XAxisTitle,
                        YAxisTitle = request.ChartSettings.YAxisTitle,
                        SecondaryYAxisTitle = request.ChartSettings.SecondaryYAxisTitle,
                        YAxisInvert = request.ChartSettings.BarYAxisInvert,
                        YAxisLog = request.ChartSettings.BarYAxisLog
                    };
                    // The bar axis fills the JSON's primary YAxis fields (BarYAxisMax becomes
                    // YAxisMax), and Threshold is fixed to false. Annotations are copied field by
                    // field only when at least one is present.
                    if (request.ChartSettings.Annotations.Count > 0)
                        graphSettings.Annotations.AddRange(request.ChartSettings.Annotations.Select(x => new Annotation
                        {
                            Colour = x.Colour,
                            Dash = x.Dash,
                            Name = x.Name,
                            Value = x.Value
                        }));
                    // The returned JSON also carries SummaryPeriod, MarkerType and
                    // SecondaryYAxisTitle, none of which the tblDataWidget row holds.
                    return JsonConvert.SerializeObject(graphSettings);
                });
        }

        /// <summary>
        ///     Gets the page of data
        /// </summary>
        /// <param name="databaseId">The database id.</param>
        /// <param name="selectionId">The selection id.</param>
        /// <param name="page">The page.</param>
        /// <param name="size">The size.</param>
        /// <param name="sort">The sort.</param>
        /// <param name="dir">The dir.</param>
        /// <param name="settings">The request.</param>
        /// <returns>A page of the generated list</returns>
        [HttpGet]
        [Route("table/{page}/{size}/{dir}/{sort}")]
        [UnchangedCase]
        public Task<IActionResult> GetPageAsync(int databaseId, int selectionId, int page, int size, string sort,
            string dir, string settings)
        {
            // settings is a whole GenerateComboChartRequest sent as a JSON string in the query,
            // since a GET carries no body. It is then converted exactly as GetDataAsync converts
            // its body.
            var request = JsonConvert.DeserializeObject<GenerateComboChartRequest>(settings);
            var comboSettings = ConvertToComboChartSettings(databaseId, selectionId, request);

            // The route lists {dir} before {sort} while the parameters list sort before dir;
            // binding is by name, so the order does not matter. The size and a callback are handed
            // to the base GetDataPagedAsync, and the callback passes page, size, dir and sort
            // unchanged to the combo list manager.
            return this.GetDataPagedAsync(comboSettings, size,
                () => this._comboListManager.GetDataAsync(comboSettings, page, size, dir, sort));
        }

        /// <summary>
        ///     Gets the page of data
        /// </summary>
        /// <param name="databaseId">The database id.</param>
        /// <param name="selectionId">The selection id.</param>
        /// <param name="startRow">The start row.</param>
        /// <param name="maxRows">The maximum rows.</param>
        /// <param name="settings">The request.</param>
        /// <returns>A page of the generated list</returns>
        [HttpGet]
        [Route("table/new/{startRow:int}/{maxRows:int}")]
        public async Task<IActionResult> GetPageAsync(int databaseId, int selectionId, int startRow, int maxRows,
            [FromQuery] string settings)
        {
            // Rows are addressed by startRow and maxRows, both integer-constrained by the route,
            // instead of page numbers. Unlike the other actions, this overload has no
            // UnchangedCase attribute and binds settings with an explicit FromQuery.
            var request = JsonConvert.DeserializeObject<GenerateComboChartRequest>(settings);
            var comboSettings = ConvertToComboChartSettings(databaseId, selectionId, request);

            // The manager is called directly, with selectionId as an extra argument, and its rows
            // are appended to the response's Data list; the base paging helper is not used.
            var response = new GetDataResponse();
            response.Data.AddRange(
                await this._comboListManager.GetDataAsync(comboSettings, selectionId, startRow, maxRows)
                    .ConfigureAwait(false));

            return this.Ok(response);
        }

        /// <summary>
        ///     Converts the request to a combo chart settings.
        /// </summary>
        /// <param name="databaseId">The database id.</param>
        /// <param name="selectionId">The selection id.</param>
        /// <param name="request">The request.</param>
        /// <returns>A combo chart settings to use for calling libraries</returns>
        private static ComboChartSettings ConvertToComboChartSettings(int databaseId, int selectionId,
            GenerateComboChartRequest request)
        {
            // Only the route ids and the request's scalar values are copied. Axis titles, marker
            // type, invert/log flags and annotations are left out, so requests that differ only in
            // those fields yield the same settings.
            var settings = new ComboChartSettings
            {
                DatabaseId = databaseId,
                EndDate = request.EndDate,
                GraphSubType = request.GraphSubType,
                GraphType = request.GraphType,
                Id = request.Id,
                SelectionId = selectionId,
                StartDate = request.StartDate,
                SummaryFunction = request.SummaryFunction,
                SummaryPeriod = request.SummaryPeriod,
                BarYAxisMax = request.BarYAxisMax,
                BarYAxisMin = request.BarYAxisMin,
                LineYAxisMin = request.LineYAxisMin,
                LineYAxisMax = request.LineYAxisMax
            };

            // The four lists are appended with AddRange, which keeps the bar and line inputs in
            // separate collections of the settings.
            settings.BarSamplePoints.AddRange(request.BarSamplePoints);
            settings.BarVariables.AddRange(request.BarVariables);
            settings.LineSamplePoints.AddRange(request.LineSamplePoints);
            settings.LineVariables.AddRange(request.LineVariables);

            return settings;
        }
    }
}
