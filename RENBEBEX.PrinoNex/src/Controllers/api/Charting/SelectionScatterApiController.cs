/*
 * Serves scatter chart data for one selection: it generates the chart, pages its rows in two table
 * forms, and saves the chart as a dashboard widget. Each endpoint turns the request into
 * ScatterChartSettings through ConvertToScatterSettings, with the database and selection ids taken
 * from the route. The base controller handles chart generation, the sorted paging and widget
 * saving, while the scatter list manager supplies the rows. Unlike the polar controller, no
 * scatter-specific settings are written after the widget is saved. The options go into the widget
 * row's id lists and its graph JSON.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.ScatterCharts;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Charting;
using RENBEBEX.PrinoNex.Models.Responses.Charting;
using RENBEBEX.PrinoNex.Models.Responses.TableBuilders;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace RENBEBEX.PrinoNex.Controllers.api.Charting;

/// <summary>
/// The route carries databaseId and selectionId. Access needs the selection sheet feature and
/// object-level rights on the selection named by the selectionId route value.
/// </summary>
[ApiController]
[Route("api/{databaseId:int}/selections/{selectionId:int}/chart/scatter")]
[FeatureAuthorize(FeatureCode.SelectionSheet)]
[ObjectAuthorize(ObjectType.Selection, "selectionId")]
public class SelectionScatterApiController : BaseChartingApiController
{
    /// <summary>
    /// Supplies table rows to both paging endpoints: one addressed by page with sorting, the other
    /// by start row.
    /// </summary>
    private readonly IScatterListManager _scatterListManager;
    /// <summary>
    /// Used by AddToDashboardAsync to record the requester's desktop user id on the widget row.
    /// </summary>
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    public SelectionScatterApiController(
        IChartGenerator chartGenerator,
        ISaveEntity<DashboardWidget> saveWidget,
        IGetEntity<string, RENBEBEX.BOL.ClientData.Dashboards.WidgetType> getWidgetType,
        IGatewayDashboardRepository dashboardRepository,
        IDataWidgetRepository dataWidgetRepository,
        IMapper mapper,
        IPaginationService paginationService,
        IScatterListManager scatterListManager,
        IObjectAccessRepository objectAccessRepository,
        IUserPrincipalityFactory userPrincipalityFactory)
            : base(chartGenerator, saveWidget, getWidgetType, dashboardRepository, dataWidgetRepository, mapper, paginationService, objectAccessRepository, userPrincipalityFactory)
    {
        _scatterListManager = scatterListManager;
        _userPrincipalityFactory = userPrincipalityFactory;
    }

    /// <summary>
    /// Generates the chart from the posted settings. The result is cast with as, so if the
    /// generator returns anything other than ScatterChartData, the response wraps null.
    /// </summary>
    [HttpPost]
    [UnchangedCase]
    public async Task<IActionResult> GetDataAsync(
        int databaseId,
        int selectionId,
        [FromBody] GenerateScatterChartRequest request)
    {
        var scatterSettings = ConvertToScatterSettings(databaseId, selectionId, request);

        var chartData = await GenerateChartAsync(scatterSettings).ConfigureAwait(false);

        return Ok(new GenerateScatterChartResponse(chartData as ScatterChartData));
    }

    /// <summary>
    /// Saves the scatter chart as a widget on the given dashboard, using the HTML-decoded title
    /// from the body.
    /// </summary>
    [HttpPost]
    [Route("dashboard")]
    [UnchangedCase]
    public Task<IActionResult> AddToDashboardAsync(
        [FromBody] AddScatterToDashboardRequest request)
    {
        // Read before the delegates run, so the widget row factory can record this user's desktop
        // id as the updater.
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        // The route's databaseId and selectionId win over anything in the body, as for the other
        // endpoints, so the widget is saved against the selection that was authorized.
        int routeDatabaseId = Convert.ToInt32(RouteData.Values["databaseId"]);
        int routeSelectionId = Convert.ToInt32(RouteData.Values["selectionId"]);

        // The widget row stores sample points and variables as comma-joined ids; sample points 3
        // and 7 with variable 12 give "3,7" and "12". Sites and sources stay empty, and the
        // after-save delegate only returns a completed task.
        return AddToDashboardAsync(
            request.DashboardId,
            routeDatabaseId,
            System.Web.HttpUtility.HtmlDecode(request.Title),
            request.ChartSettings.GraphType,
            () => new()
            {
                bDeleted = false,
                dtEnd = request.ChartSettings.EndDate,
                dtStart = request.ChartSettings.StartDate,
                dtUpdate = DateTime.Now,
                lSelectionID = routeSelectionId,
                lUpdateUserID = userPrincipalities.GetDesktopUserId(),
                sSamplePoints = string.Join(",", request.ChartSettings.SamplePoints),
                sSites = string.Empty,
                sSources = string.Empty,
                sVariables = string.Join(",", request.ChartSettings.Variables)
            },
            (dataWidget) => Task.CompletedTask,
            () =>
            {
                // The graph JSON carries the scatter display options: the match flags, each axis's
                // data source and sample type, axis titles, min and max values, inversion and log
                // scaling.
                GraphWidgetSettings graphWidget = new()
                {
                    ChartType = request.ChartSettings.GraphType,
                    SubType = request.ChartSettings.GraphSubType,
                    MatchTime = request.ChartSettings.MatchTime,
                    MatchSamplePoint = request.ChartSettings.MatchSamplePoint,
                    MatchDataSource = request.ChartSettings.MatchDataSource,
                    MatchSampleType = request.ChartSettings.MatchSampleType,
                    MatchSampleRef = request.ChartSettings.MatchSampleRef,
                    MatchLabRef = request.ChartSettings.MatchLabRef,
                    MatchCoordinates = request.ChartSettings.MatchCoordinates,
                    XDataSource = request.ChartSettings.XDataSource,
                    XSampleType = request.ChartSettings.XSampleType,
                    YDataSource = request.ChartSettings.YDataSource,
                    YSampleType = request.ChartSettings.YSampleType,
                    XAxisTitle = request.ChartSettings.XAxisTitle,
                    YAxisTitle = request.ChartSettings.YAxisTitle,
                    XAxisMax = request.ChartSettings.XAxisMax,
                    XAxisMin = request.ChartSettings.XAxisMin,
                    YAxisMin = request.ChartSettings.YAxisMin,
                    YAxisMax = request.ChartSettings.YAxisMax,
                    XAxisInvert = request.ChartSettings.XAxisInvert,
                    YAxisInvert = request.ChartSettings.YAxisInvert,
                    XAxisLog = request.ChartSettings.XAxisLog,
                    YAxisLog = request.ChartSettings.YAxisLog
                };

                return JsonConvert.SerializeObject(graphWidget);
            });
    }

    /// <summary>
    /// Sorted paging endpoint. Route values bind by name, so the route order (dir before sort) does
    /// not need to match the parameter order. settings is not in the route and binds from the query
    /// string as JSON. The base GetDataPagedAsync gets the settings, the page size and a delegate
    /// that asks the list manager for that page with the given dir and sort.
    /// </summary>
    [HttpGet]
    [Route("table/{page}/{size}/{dir}/{sort}")]
    [UnchangedCase]
    public Task<IActionResult> GetPageAsync(
        int databaseId,
        int selectionId,
        int page,
        int size,
        string sort,
        string dir,
        string settings)
    {
        var request = JsonConvert.DeserializeObject<GenerateScatterChartRequest>(settings);

        var scatterSettings = ConvertToScatterSettings(databaseId, selectionId, request);

        return GetDataPagedAsync(
            scatterSettings,
            size,
            () => _scatterListManager.GetDataAsync(scatterSettings, page, size, dir, sort));
    }

    /// <summary>
    /// Start-row paging under table/new. Like the polar table endpoint, it passes selectionId,
    /// startRow and maxRows to the list manager and appends the rows to a new response's Data list.
    /// </summary>
    [Route("table/new/{startRow:int}/{maxRows:int}")]
    [HttpGet]
    public async Task<IActionResult> GetPageAsync(
        int databaseId,
        int selectionId,
        int startRow,
        int maxRows,
        [FromQuery] string settings)
    {
        var request = JsonConvert.DeserializeObject<GenerateScatterChartRequest>(settings);

        var scatterSettings = ConvertToScatterSettings(databaseId, selectionId, request);

        var response = new GetDataResponse();

        (response.Data)
            .AddRange(await _scatterListManager.GetDataAsync(scatterSettings, selectionId, startRow, maxRows).ConfigureAwait(false));

        return Ok(response);
    }

    /// <summary>
    /// Copies the request into new ScatterChartSettings, with databaseId and selectionId taken from
    /// the route arguments. GraphType, axis titles, inversion and log flags are not set here. The
    /// request's sample points and variables are appended to the lists on the new settings object.
    /// </summary>
    private static ScatterChartSettings ConvertToScatterSettings(
        int databaseId,
        int selectionId,
        GenerateScatterChartRequest request)
    {
        ScatterChartSettings scatterSettings = new()
        {
            DatabaseId = databaseId,
            EndDate = request.EndDate,
            GraphSubType = request.GraphSubType,
            Id = request.Id,
            SelectionId = selectionId,
            StartDate = request.StartDate,
            MatchCoordinates = request.MatchCoordinates,
            MatchDataSource = request.MatchDataSource,
            MatchLabRef = request.MatchLabRef,
            MatchSamplePoint = request.MatchSamplePoint,
            MatchSampleRef = request.MatchSampleRef,
            MatchSampleType = request.MatchSampleType,
            MatchTime = request.MatchTime,
            XDataSource = request.XDataSource,
            XSampleType = request.XSampleType,
            YDataSource = request.YDataSource,
            YSampleType = request.YSampleType,
            YAxisMax = request.YAxisMax,
            YAxisMin = request.YAxisMin,
            XAxisMax = request.XAxisMax,
            XAxisMin = request.XAxisMin
        };

        (scatterSettings.SamplePoints)
            .AddRange(request.SamplePoints);

        (scatterSettings.Variables)
            .AddRange(request.Variables);

        return scatterSettings;
    }
}
