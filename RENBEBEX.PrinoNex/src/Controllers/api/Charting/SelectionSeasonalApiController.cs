/*
 * HTTP endpoints for seasonal charts of one selection in one database; feature and object
 * authorization attributes guard every action, the latter keyed on the selectionId route value.
 * Posting to the base route converts the request to seasonal settings and returns the generated
 * chart data. The dashboard route builds a data widget row and a serialised GraphWidgetSettings
 * string and passes both, as callbacks, to the base AddToDashboardAsync. The table route reads the
 * same request shape as JSON from the query string and returns a page of rows from the seasonal
 * list manager. ConvertToSeasonalSettings is the mapping that both the chart and table endpoints
 * use.
 */
using System.Globalization;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.SeasonalCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.DAL.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Dashboards;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Charting;
using RENBEBEX.PrinoNex.Models.Responses.Charting;
using RENBEBEX.PrinoNex.Models.Responses.TableBuilders;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace RENBEBEX.PrinoNex.Controllers.api.Charting;

/// <summary>
/// ObjectAuthorize names the "selectionId" route value, so the selection in the URL is the object
/// checked for every action.
/// </summary>
[FeatureAuthorize(FeatureCode.MPC_SELECTION_LIST)]
[ObjectAuthorize(ObjectType.Selection, "selectionId")]
[Route("api/{databaseId:int}/selections/{selectionId:int}/chart/seasonal")]
[ApiController]
public class SelectionSeasonalApiController : BaseChartingApiController
{
    private readonly ISeasonalListManager _seasonalListManager;
    /// <summary>
    /// The base class keeps its own private copy of this factory; this field lets the dashboard
    /// action read the principalities for lUpdateUserID.
    /// </summary>
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    public SelectionSeasonalApiController(IChartGenerator chartGenerator,
        ISaveEntity<DashboardWidget> saveWidget,
        IGetEntity<string, BOL.ClientData.Dashboards.WidgetType> getWidgetType,
        IGatewayDashboardRepository dashboardRepository,
        IDataWidgetRepository dataWidgetRepository,
        IMapper mapper,
        IPaginationService paginationService,
        ISeasonalListManager seasonalListManager,
        IObjectAccessRepository objectAccessRepository,
        IUserPrincipalityFactory userPrincipalityFactory) : base(chartGenerator,
        saveWidget, getWidgetType, dashboardRepository, dataWidgetRepository, mapper, paginationService,
        objectAccessRepository, userPrincipalityFactory)
    {
        _seasonalListManager = seasonalListManager;
        _userPrincipalityFactory = userPrincipalityFactory;
    }

    /// <summary>
    /// Generates the chart through the base helper. The "as" cast gives null to the response when
    /// the generator returns something other than SeasonalChartData.
    /// </summary>
    [Route("")]
    [HttpPost]
    [UnchangedCase]
    public async Task<IActionResult> GetDataAsync(int databaseId, int selectionId,
        [FromBody] GenerateSeasonalChartRequest request)
    {
        var chartSettings = ConvertToSeasonalSettings(databaseId, selectionId, request);
        var chartData = await GenerateChartAsync(chartSettings).ConfigureAwait(false);
        return Ok(new GenerateSeasonalChartResponse(chartData as BOL.Domain.Charting.SeasonalChartData));
    }

    /// <summary>
    /// Overloads the base AddToDashboardAsync and delegates to it. The database and selection ids
    /// come from route data, because this action binds only the request body.
    /// </summary>
    [Route("dashboard")]
    [HttpPost]
    [UnchangedCase]
    public Task<IActionResult> AddToDashboardAsync([FromBody] AddSeasonalToDashboardRequest request)
    {
        // The desktop user id from these principalities is recorded as lUpdateUserID on the new
        // data widget.
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var routeDatabaseId = GetRouteInt("databaseId");
        // In the data widget row, sample points and variables are stored comma-joined: for
        // example, variables [12, 15] become "12,15", and an empty list becomes an empty string.
        // Sites and sources are always stored empty, and dtUpdate uses local time.
        var routeSelectionId = GetRouteInt("selectionId");
        // The title is HTML-decoded before it is stored, turning entities such as "&amp;" into
        // plain characters.
        return AddToDashboardAsync(request.DashboardId, routeDatabaseId, 
            System.Web.HttpUtility.HtmlDecode(request.Title), request.ChartSettings.GraphType,
            () => new tblDataWidget
            {
                bDeleted = false,
                dtEnd = request.ChartSettings.EndDate,
                dtStart = request.ChartSettings.StartDate,
                dtUpdate = DateTime.Now,
                lSelectionID = routeSelectionId,
                lUpdateUserID = userPrincipalities.GetDesktopUserId(),
                sSamplePoints = request.ChartSettings.SamplePoints.Count == 0
                    ? string.Empty
                    : string.Join(",", request.ChartSettings.SamplePoints),
                sSites = string.Empty,
                sSources = string.Empty,
                sVariables = request.ChartSettings.Variables.Count == 0
                    ? string.Empty
                    : string.Join(",", request.ChartSettings.Variables)
            },
            dataWidget =>
            {
                // Seasonal widgets have no extra rows to write once the data widget exists, so the
                // follow-up callback completes at once.
                return Task.CompletedTask;
            },
            () =>
            {
                // Stores the seasonal options Period, SplitBy and AggregateCycles, with Period and
                // SplitBy cast to nullable ints. Y axis log scale is included, but no X axis
                // settings or YIds are stored.
                var settings = new GraphWidgetSettings()
                {
                    AggregateCycles = request.ChartSettings.AggregateCycles,
                    Period = (int?)request.ChartSettings.Period,
                    ChartType = request.ChartSettings.GraphType,
                    SubType = request.ChartSettings.GraphSubType,
                    Summary = request.ChartSettings.SummaryFunction,
                    YAxisMax = request.ChartSettings.YAxisMax,
                    YAxisMin = request.ChartSettings.YAxisMin,
                    SplitBy = (int?)request.ChartSettings.SplitBy,
                    XAxisTitle = request.ChartSettings.XAxisTitle,
                    YAxisTitle = request.ChartSettings.YAxisTitle,
                    YAxisInvert = request.ChartSettings.YAxisInvert,
                    YAxisLog = request.ChartSettings.YAxisLog,
                    MarkerType = request.ChartSettings.MarkerType,
                };
                // Annotations are copied only when the request has any, leaving the settings' own
                // list untouched otherwise.
                if (request.ChartSettings.Annotations.Count > 0)
                {
                    // Each request annotation is copied field by field into a new Annotation, so
                    // the stored settings do not share request objects.
                    settings.Annotations.AddRange(request.ChartSettings.Annotations.Select(x => new Annotation
                    {
                        Colour = x.Colour,
                        Dash = x.Dash,
                        Name = x.Name,
                        Value = x.Value
                    }));
                }

                // This JSON string becomes the dashboard widget's Settings value.
                return JsonConvert.SerializeObject(settings);
            });
    }

    /// <summary>
    /// The settings query value is JSON for the same request type that GetDataAsync takes in its
    /// body, and it goes through the same conversion. startRow and maxRows go straight to the list
    /// manager with the selection id, and the rows are returned as they come, with no mapping.
    /// </summary>
    [Route("table/{startRow:int}/{maxRows:int}")]
    [Microsoft.AspNetCore.Mvc.HttpGet]
    public async Task<IActionResult> GetPageAsync(int databaseId, int selectionId, int startRow, int maxRows,
        [FromQuery] string settings)
    {
        var incomingSettings = JsonConvert.DeserializeObject<GenerateSeasonalChartRequest>(settings);
        var chartSettings = ConvertToSeasonalSettings(databaseId, selectionId, incomingSettings);
        var response = new GetDataResponse();
        response.Data.AddRange(await _seasonalListManager.GetDataAsync(chartSettings, selectionId, startRow, maxRows).ConfigureAwait(false));
        return Ok(response);
    }

    private int GetRouteInt(string name)
    {
        // Route values are stored as objects, and Convert.ToInt32 parses them with the invariant
        // culture, so "42" gives 42. The :int route constraints mean both names hold integer text.
        return Convert.ToInt32(RouteData.Values[name], CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Copies the seasonal fields Period, AggregateCycles and SplitBy along with dates, Y axis
    /// limits and the summary function. No X axis values or YIds are set here.
    /// </summary>
    private static SeasonalChartSettings ConvertToSeasonalSettings(int databaseId, int selectionId,
        GenerateSeasonalChartRequest request)
    {
        var settings = new SeasonalChartSettings
        {
            DatabaseId = databaseId,
            EndDate = request.EndDate,
            GraphSubType = request.GraphSubType,
            Id = request.Id,
            SelectionId = selectionId,
            StartDate = request.StartDate,
            YAxisMax = request.YAxisMax,
            YAxisMin = request.YAxisMin,
            Period = request.Period,
            SummaryFunction = request.SummaryFunction,
            AggregateCycles = request.AggregateCycles,
            SplitBy = request.SplitBy
        };

        // Sample points and variables are appended into the settings' own collections rather than
        // assigned.
        settings.SamplePoints.AddRange(request.SamplePoints);
        settings.Variables.AddRange(request.Variables);

        return settings;
    }
}
