/*
 * Serves line-chart data for one selection in a database and saves line charts as dashboard
 * widgets. Every data endpoint turns the posted body or query-string JSON into LineChartSettings
 * through ConvertToLineChartSettings. Those settings then go to the base helpers
 * GenerateChartAsync and GetDataPagedAsync, or straight to the line list manager for rows. Saving
 * to a dashboard passes three delegates to the base AddToDashboardAsync. One builds the data
 * widget row, one writes secondary-axis and threshold rows keyed by that widget's lWidgetID, and
 * one serializes display options to JSON. The route's databaseId and selectionId scope every call,
 * and the attributes ask for ReadData or WriteData plus the selection named by selectionId.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;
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
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace RENBEBEX.PrinoNex.Controllers.api.Charting
{
    [Route("api/{databaseId:int}/selections/{selectionId:int}/chart/line")]
    [FeatureAuthorize(new[] { FeatureCode.ReadData, FeatureCode.WriteData }, Condition = BooleanCondition.Or)]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    public class SelectionLineChartApiController : BaseChartingApiController
    {
        // Holds secondary-axis settings for a saved widget; only AddToDashboardAsync uses it.
        private readonly IDataWidgetSecondaryAxisRepository _dataWidgetSecondaryAxisRepository;
        // Reads table rows for both paged endpoints, in the page-based form and in the row-based
        // form.
        private readonly ILineListManager _lineListManager;
        // Kept here as well as passed to the base so that AddToDashboardAsync can look up the
        // current desktop user id for lUpdateUserID.
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        // Stores one rule per custom threshold when a widget is saved with threshold data on.
        private readonly IDataWidgetThresholdRuleRepository _dataWidgetThresholdRuleRepository;

        public SelectionLineChartApiController(
            IChartGenerator chartGenerator,
            ISaveEntity<DashboardWidget> saveWidget,
            IGetEntity<string, BOL.ClientData.Dashboards.WidgetType> getWidgetType,
            IGatewayDashboardRepository dashboardRepository,
            IDataWidgetRepository dataWidgetRepository,
            IMapper mapper,
            IPaginationService paginationService,
            IDataWidgetSecondaryAxisRepository dataWidgetSecondaryAxisRepository,
            ILineListManager lineListManager,
            IObjectAccessRepository objectAccessRepository,
            IUserPrincipalityFactory userPrincipalityFactory,
            IDataWidgetThresholdRuleRepository dataWidgetThresholdRuleRepository
        ) : base(
            chartGenerator,
            saveWidget,
            getWidgetType,
            dashboardRepository,
            dataWidgetRepository,
            mapper,
            paginationService,
            objectAccessRepository,
            userPrincipalityFactory
        )
        {
            _dataWidgetSecondaryAxisRepository = dataWidgetSecondaryAxisRepository;
            _lineListManager = lineListManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _dataWidgetThresholdRuleRepository = dataWidgetThresholdRuleRepository;
        }

        [HttpPost("")]
        [UnchangedCase]
        public async Task<IActionResult> GetDataAsync(int databaseId, int selectionId, [FromBody] GenerateLineChartRequest request)
        {
            // DatabaseId and SelectionId come from the route values, not from the body, so the
            // chart uses the selection named in the URL, which is the one the ObjectAuthorize
            // attribute refers to.
            var chartSettings = ConvertToLineChartSettings(databaseId, selectionId, request);
            // The as cast gives null rather than throwing when the generator returns another chart
            // data type, and that null is passed on to the response.
            var dataResult = await GenerateChartAsync(chartSettings).ConfigureAwait(false) as LineChartData;

            return Ok(new GenerateLineChartResponse(dataResult));
        }

        [HttpPost]
        [Route("dashboard")]
        [UnchangedCase]
        public Task<IActionResult> AddToDashboardAsync([FromBody] AddLineToDashboardRequest request)
        {
            // Principalities are fetched once, before any delegate runs, so the widget builder
            // below reads the user id from this captured value.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // databaseId is not a parameter of this action, so it is read from the route values
            // and converted from object. The title is HTML-decoded, so "A &amp; B" becomes "A &
            // B".
            return AddToDashboardAsync(
                request.DashboardId,
                Convert.ToInt32(RouteData.Values["databaseId"]),
                HttpUtility.HtmlDecode(request.Title),
                request.ChartSettings.GraphType,
                () =>
                {
                    // Lists are stored as comma-joined strings, so SamplePoints ["3","7"] becomes
                    // "3,7" and a null list becomes an empty string. Sites and Sources are always
                    // saved empty for line charts, and dtUpdate uses the server's local time.
                    return new DAL.Entities.Dashboards.tblDataWidget
                    {
                        bDeleted = false,
                        dtEnd = request.ChartSettings.EndDate,
                        dtStart = request.ChartSettings.StartDate,
                        dtUpdate = DateTime.Now,
                        lSelectionID = Convert.ToInt32(RouteData.Values["selectionId"]),
                        lUpdateUserID = userPrincipalities.GetDesktopUserId(),
                        sSamplePoints = request.ChartSettings.SamplePoints == null ? string.Empty : string.Join(",", request.ChartSettings.SamplePoints),
                        sSites = string.Empty,
                        sSources = string.Empty,
                        sVariables = request.ChartSettings.Variables == null ? string.Empty : string.Join(",", request.ChartSettings.Variables),
                    };
                },
                async (DAL.Entities.Dashboards.tblDataWidget dataWidget) =>
                {
                    // A secondary axis row is written only when at least one secondary sample
                    // point or variable was sent. A null list is skipped and adds nothing.
                    if (
                        (request.ChartSettings.SecondarySamplePoints != null && request.ChartSettings.SecondarySamplePoints.Count > 0)
                        || (request.ChartSettings.SecondaryVariables != null && request.ChartSettings.SecondaryVariables.Count > 0)
                    )
                    {
                        // A fresh settings object carries only the secondary lists and axis
                        // options. For example, SecondarySamplePoints null with SecondaryVariables
                        // ["pH"] saves an empty sample-point list and one variable.
                        var secondarySettings = new LineChartSettings();
                        if (request.ChartSettings.SecondarySamplePoints != null)
                            secondarySettings.SecondarySamplePoints.AddRange(request.ChartSettings.SecondarySamplePoints);
                        if (request.ChartSettings.SecondaryVariables != null)
                            secondarySettings.SecondaryVariables.AddRange(request.ChartSettings.SecondaryVariables);
                        secondarySettings.SecondaryYAxisMax = request.ChartSettings.SecondaryYAxisMax;
                        secondarySettings.SecondaryYAxisMin = request.ChartSettings.SecondaryYAxisMin;
                        secondarySettings.SecondaryYAxisInvert = request.ChartSettings.SecondaryYAxisInvert;
                        secondarySettings.SecondaryYAxisLog = request.ChartSettings.SecondaryYAxisLog;

                        // The row is keyed by dataWidget.lWidgetID, so this delegate relies on
                        // receiving a widget that already has its id.
                        await _dataWidgetSecondaryAxisRepository.SaveAsync(dataWidget.lWidgetID, secondarySettings).ConfigureAwait(false);
                    }

                    // Threshold rules are kept only when the chart shows thresholds, so a
                    // non-empty list with IncludeThresholdData false writes nothing.
                    if (request.ChartSettings.CustomThresholds != null && request.ChartSettings.CustomThresholds.Any() && request.ChartSettings.IncludeThresholdData)
                    {
                        foreach (var customThreshold in request.ChartSettings.CustomThresholds)
                        {
                            // Each rule is added and awaited in turn, in the order the request
                            // lists them.
                            await _dataWidgetThresholdRuleRepository
                                .AddAsync(dataWidget.lWidgetID, customThreshold)
                                .ConfigureAwait(false);
                        }
                    }
                },
                () =>
                {
                    // The JSON holds display options only. Dates and the sample-point and variable
                    // lists go into the widget row built by the first delegate instead.
                    var widgetSettings = new BOL.ClientData.Dashboards.GraphWidget.GraphWidgetSettings
                    {
                        ChartType = request.ChartSettings.GraphType,
                        SubType = request.ChartSettings.GraphSubType,
                        Summary = request.ChartSettings.SummaryFunction,
                        SummaryPeriod = request.ChartSettings.SummaryPeriod,
                        Threshold = request.ChartSettings.IncludeThresholdData,
                        YAxisMax = request.ChartSettings.YAxisMax,
                        YAxisMin = request.ChartSettings.YAxisMin,
                        SplitBy = request.ChartSettings.SplitBy,
                        XAxisTitle = request.ChartSettings.XAxisTitle,
                        YAxisTitle = request.ChartSettings.YAxisTitle,
                        SecondaryYAxisTitle = request.ChartSettings.SecondaryYAxisTitle,
                        MarkerType = request.ChartSettings.MarkerType,
                        YAxisInvert = request.ChartSettings.YAxisInvert,
                        YAxisLog = request.ChartSettings.YAxisLog,
                    };

                    // LineStyles and Annotations are copied only when the request includes them.
                    if (request.ChartSettings.LineStyles != null && request.ChartSettings.LineStyles.Count > 0)
                    {
                        // Each line style is copied field by field into the dashboard's own
                        // LineStyle type, and OriginalName is kept beside Name.
                        widgetSettings.LineStyles.AddRange(request.ChartSettings.LineStyles.Select(x => new BOL.ClientData.Dashboards.GraphWidget.LineStyle
                        {
                            Colour = x.Colour,
                            Dash = x.Dash,
                            Name = x.Name,
                            OriginalName = x.OriginalName,
                        }));
                    }

                    if (request.ChartSettings.Annotations != null && request.ChartSettings.Annotations.Count > 0)
                    {
                        // Annotations are mapped the same way, but they carry Value where line
                        // styles carry OriginalName.
                        widgetSettings.Annotations.AddRange(request.ChartSettings.Annotations.Select(x => new BOL.ClientData.Dashboards.GraphWidget.Annotation
                        {
                            Colour = x.Colour,
                            Dash = x.Dash,
                            Name = x.Name,
                            Value = x.Value,
                        }));
                    }

                    return JsonConvert.SerializeObject(widgetSettings);
                }
            );
        }

        // This template has four segments after "table", and the row-based route below has the
        // literal "new" and three segments, so the two GET overloads do not collide. settings is a
        // JSON-encoded GenerateLineChartRequest.
        [Route("table/{page}/{size}/{dir}/{sort}")]
        [HttpGet]
        [UnchangedCase]
        public Task<IActionResult> GetPageAsync(
            int databaseId,
            int selectionId,
            int page,
            int size,
            string sort,
            string dir,
            string settings
        )
        {
            // settings arrives as JSON text and is read back into the same request type the POST
            // endpoint takes, so the table goes through the same settings conversion as the chart.
            var lineRequestSettings = JsonConvert.DeserializeObject<GenerateLineChartRequest>(settings);

            var lineSettings = ConvertToLineChartSettings(databaseId, selectionId, lineRequestSettings);

            // size goes to the base helper as well as to the page query. The manager receives dir
            // then sort, because parameters bind by name whatever their order in the signature.
            return GetDataPagedAsync(
                lineSettings,
                size,
                () => _lineListManager.GetDataAsync(lineSettings, page, size, dir, sort)
            );
        }

        [Route("table/new/{startRow:int}/{maxRows:int}")]
        [HttpGet]
        public async Task<IActionResult> GetPageAsync(
            int databaseId,
            int selectionId,
            int startRow,
            int maxRows,
            [FromQuery] string settings
        )
        {
            // This uses the same conversion as the page-based overload, but rows are addressed by
            // startRow and maxRows instead of by page number and size.
            var lineRequestSettings = JsonConvert.DeserializeObject<GenerateLineChartRequest>(settings);

            var lineSettings = ConvertToLineChartSettings(databaseId, selectionId, lineRequestSettings);

            var response = new GetDataResponse();

            // selectionId is passed alongside lineSettings, although the settings already carry
            // it.
            var data = await _lineListManager
                .GetDataAsync(lineSettings, selectionId, startRow, maxRows)
                .ConfigureAwait(false);
            
            response.Data.AddRange(data);

            return Ok(response);
        }

        // AxisNumber is always set to 1 here. YAxisInvert, YAxisLog, the axis titles, line styles
        // and annotations are not copied and reach only the saved widget.
        private static LineChartSettings ConvertToLineChartSettings(int databaseId, int selectionId, GenerateLineChartRequest request)
        {
            var settings = new LineChartSettings
            {
                DatabaseId = databaseId,
                EndDate = request.EndDate,
                GraphSubType = request.GraphSubType,
                GraphType = request.GraphType,
                Id = request.Id,
                IncludeThresholdData = request.IncludeThresholdData,
                SelectionId = selectionId,
                StartDate = request.StartDate,
                SummaryFunction = request.SummaryFunction,
                SummaryPeriod = request.SummaryPeriod,
                YAxisMax = request.YAxisMax,
                YAxisMin = request.YAxisMin,
                SecondaryYAxisMin = request.SecondaryYAxisMin,
                SecondaryYAxisMax = request.SecondaryYAxisMax,
                AxisNumber = 1,
                SplitBy = request.SplitBy,
            };

            // The request lists are added without null checks, so each of these lists must be
            // present in the request. The dashboard path checks for null instead.
            settings.SamplePoints.AddRange(request.SamplePoints);
            settings.SecondarySamplePoints.AddRange(request.SecondarySamplePoints);
            settings.SecondaryVariables.AddRange(request.SecondaryVariables);
            settings.Variables.AddRange(request.Variables);
            settings.Sources.AddRange(request.Sources);
            settings.Sites.AddRange(request.Sites);
            settings.CustomThresholds.AddRange(request.CustomThresholds);

            return settings;
        }
    }
}
