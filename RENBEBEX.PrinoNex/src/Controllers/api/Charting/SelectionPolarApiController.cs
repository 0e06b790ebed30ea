/*
 * Serves polar chart data for one selection in three ways: it generates the chart, pages through
 * its rows as a table, and saves the chart as a dashboard widget. Each endpoint first turns the
 * request into PolarChartSettings through ConvertToPolarSettings, taking the database and
 * selection ids from the route. The base controller generates the chart and saves the widget, and
 * the polar list manager supplies the table rows. To save a widget, the base class gets three
 * delegates: one builds the generic data widget row, one stores the polar-only options against the
 * new widget id, and one builds the graph JSON.
 */
using System.Globalization;
using AutoMapper;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.PolarCharts;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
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
[Route("api/{databaseId:int}/selections/{selectionId:int}/chart/polar")]
[FeatureAuthorize(FeatureCode.SelectionSheet)]
[ObjectAuthorize(ObjectType.Selection, "selectionId")]
public class SelectionPolarApiController : BaseChartingApiController
{
    /// <summary>
    /// Stores the polar-only options (ranges, segment count, wind direction series and match flags)
    /// keyed by dashboard widget id.
    /// </summary>
    private readonly IDataWidgetPolarRepository _dataWidgetPolarRepository;
    private readonly IPolarListManager _polarListManager;
    /// <summary>
    /// Kept here as well as passed to the base, because AddToDashboardAsync reads the requesting
    /// user's desktop id through it.
    /// </summary>
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    public SelectionPolarApiController(
        IChartGenerator chartGenerator,
        ISaveEntity<DashboardWidget> saveWidget,
        IGetEntity<string, RENBEBEX.BOL.ClientData.Dashboards.WidgetType> getWidgetType,
        IGatewayDashboardRepository dashboardRepository,
        IDataWidgetRepository dataWidgetRepository,
        IMapper mapper,
        IPaginationService paginationService,
        IDataWidgetPolarRepository dataWidgetPolarRepository,
        IPolarListManager polarListManager,
        IObjectAccessRepository objectAccessRepository,
        IUserPrincipalityFactory userPrincipalityFactory)
            : base(chartGenerator, saveWidget, getWidgetType, dashboardRepository, dataWidgetRepository, mapper, paginationService, objectAccessRepository, userPrincipalityFactory)
    {
        _dataWidgetPolarRepository = dataWidgetPolarRepository;
        _polarListManager = polarListManager;
        _userPrincipalityFactory = userPrincipalityFactory;
    }

    /// <summary>
    /// Generates the chart from the posted settings. The result is cast with as, so if the
    /// generator returns anything other than PolarChartData, the response wraps null.
    /// </summary>
    [HttpPost]
    [UnchangedCase]
    public async Task<IActionResult> GetDataAsync(
        int databaseId,
        int selectionId,
        [FromBody] GeneratePolarChartRequest request)
    {
        var polarSettings = ConvertToPolarSettings(databaseId, selectionId, request);

        var chartData = await GenerateChartAsync(polarSettings).ConfigureAwait(false);

        return Ok(new GeneratePolarChartResponse(chartData as PolarChartData));
    }

    /// <summary>
    /// Saves the polar chart as a widget on the given dashboard. The title is HTML-decoded first,
    /// so "Wind &amp;amp; rain" is stored as "Wind &amp; rain".
    /// </summary>
    [HttpPost]
    [Route("dashboard")]
    [UnchangedCase]
    public Task<IActionResult> AddToDashboardAsync(
        [FromBody] AddPolarToDashboardRequest request)
    {
        // Read once, before the delegates run, so the widget row factory can record the requesting
        // user's desktop id as the updater.
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        // Passes the dashboard id, the databaseId route value, the decoded title and the graph
        // type, then the widget row factory. The row stores the single site id as
        // invariant-culture text (site 12 becomes "12") and leaves sample points, sources and
        // variables empty; the sample point and variable go into the polar settings instead.
        return AddToDashboardAsync(
            request.DashboardId,
            Convert.ToInt32(RouteData.Values["databaseId"]),
            System.Web.HttpUtility.HtmlDecode(request.Title),
            request.ChartSettings.GraphType,
            () => new()
            {
                bDeleted = false,
                dtEnd = request.ChartSettings.EndDate,
                dtStart = request.ChartSettings.StartDate,
                dtUpdate = DateTime.Now,
                lSelectionID = Convert.ToInt32(RouteData.Values["selectionId"]),
                lUpdateUserID = userPrincipalities.GetDesktopUserId(),
                sSamplePoints = string.Empty,
                sSites = request.ChartSettings.SiteId.ToString(CultureInfo.InvariantCulture),
                sSources = string.Empty,
                sVariables = string.Empty
            },
            async (dataWidget) =>
            {
                // Runs with the saved data widget, whose lWidgetID keys the polar settings row.
                // Only the sample point, variable, wind direction pair, ranges, segment count and
                // match flags are kept here; the dates and site live on the widget row.
                PolarChartSettings chartSettings = new()
                {
                    MaxRange = request.ChartSettings.MaxRange,
                    MinRange = request.ChartSettings.MinRange,
                    NumberOfSegments = request.ChartSettings.NumberOfSegments,
                    SamplePointId = request.ChartSettings.SamplePointId,
                    VariableId = request.ChartSettings.VariableId,
                    WindDirectionSamplePointId = request.ChartSettings.WindDirectionSamplePointId,
                    WindDirectionVariableId = request.ChartSettings.WindDirectionVariableId,
                    MatchByTime = request.ChartSettings.MatchByTime,
                    MatchByDataSource = request.ChartSettings.MatchByDataSource,
                    MatchBySampleType = request.ChartSettings.MatchBySampleType
                };

                await _dataWidgetPolarRepository.SaveAsync(dataWidget.lWidgetID, chartSettings).ConfigureAwait(false);
            },
            () =>
            {
                // The JSON stored with the widget holds only the chart type, the subtype and the
                // three match flags.
                GraphWidgetSettings graphWidget = new()
                {
                    ChartType = request.ChartSettings.GraphType,
                    SubType = request.ChartSettings.GraphSubType,
                    MatchDataSource = request.ChartSettings.MatchByDataSource,
                    MatchSampleType = request.ChartSettings.MatchBySampleType,
                    MatchTime = request.ChartSettings.MatchByTime
                };

                return JsonConvert.SerializeObject(graphWidget);
            });
    }

    /// <summary>
    /// Returns one page of the chart's underlying rows. The chart settings arrive as a JSON string
    /// in the settings query parameter, in the same shape as the GetDataAsync body. For example,
    /// startRow 50 and maxRows 25 are passed unchanged to the list manager together with
    /// selectionId.
    /// </summary>
    [Route("table/{startRow:int}/{maxRows:int}")]
    [HttpGet]
    public async Task<IActionResult> GetPageAsync(
        int databaseId,
        int selectionId,
        int startRow,
        int maxRows,
        [FromQuery] string settings)
    {
        var request = JsonConvert.DeserializeObject<GeneratePolarChartRequest>(settings);

        var polarSettings = ConvertToPolarSettings(databaseId, selectionId, request);

        // The list manager's rows are appended to the Data list of a new response.
        var response = new GetDataResponse();

        (response.Data)
            .AddRange(await _polarListManager.GetDataAsync(polarSettings, selectionId, startRow, maxRows).ConfigureAwait(false));

        return Ok(response);
    }

    /// <summary>
    /// Copies the request into new PolarChartSettings field by field. databaseId and selectionId
    /// come from the route arguments, which the ObjectAuthorize attribute checks, and not from the
    /// body.
    /// </summary>
    private static PolarChartSettings ConvertToPolarSettings(
        int databaseId,
        int selectionId,
        GeneratePolarChartRequest request)
    {
        PolarChartSettings polarSettings = new();

        polarSettings.DatabaseId = databaseId;
        polarSettings.EndDate = request.EndDate;
        polarSettings.GraphSubType = request.GraphSubType;
        polarSettings.GraphType = request.GraphType;
        polarSettings.Id = request.Id;
        polarSettings.SelectionId = selectionId;
        polarSettings.StartDate = request.StartDate;
        polarSettings.MaxRange = request.MaxRange;
        polarSettings.MinRange = request.MinRange;
        polarSettings.NumberOfSegments = request.NumberOfSegments;
        polarSettings.SiteId = request.SiteId;
        polarSettings.SamplePointId = request.SamplePointId;
        polarSettings.VariableId = request.VariableId;
        // The wind direction site, sample point and variable are copied as their own trio, next to
        // the measured site, sample point and variable.
        polarSettings.WindDirectionSiteId = request.WindDirectionSiteId;
        polarSettings.WindDirectionSamplePointId = request.WindDirectionSamplePointId;
        polarSettings.WindDirectionVariableId = request.WindDirectionVariableId;
        polarSettings.MatchByTime = request.MatchByTime;
        polarSettings.MatchByDataSource = request.MatchByDataSource;
        polarSettings.MatchBySampleType = request.MatchBySampleType;

        return polarSettings;
    }
}
