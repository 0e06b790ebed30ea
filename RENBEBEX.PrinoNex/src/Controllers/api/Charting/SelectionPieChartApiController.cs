/*
 * Serves pie-chart data for one selection and saves pie charts as dashboard widgets. GetDataAsync
 * maps the request into SummaryChartSettings, taking databaseId and selectionId from the route,
 * and passes them to the base GenerateChartAsync. AddToDashboardAsync gives the base three
 * delegates: one builds the widget row, one has no extra rows to write and finishes at once, and
 * one serializes category, series and summary options to JSON. Only ReadData is required here, and
 * the UnchangedCase attribute is applied to the whole class.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Charting;
using RENBEBEX.PrinoNex.Models.Responses.Charting;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Web;

namespace RENBEBEX.PrinoNex.Controllers.api.Charting
{
    [Route("api/{databaseId:int}/selections/{selectionId:int}/chart/pie")]
    [FeatureAuthorize(FeatureCode.ReadData)]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    [UnchangedCase]
    public class SelectionPieChartApiController : BaseChartingApiController
    {
        /// <summary>
        /// Kept alongside the base copy so the current desktop user id can be read when a widget is
        /// saved.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public SelectionPieChartApiController(
            IChartGenerator chartGenerator,
            ISaveEntity<DashboardWidget> saveWidget,
            IGetEntity<string, BOL.ClientData.Dashboards.WidgetType> getWidgetType,
            IGatewayDashboardRepository dashboardRepository,
            IDataWidgetRepository dataWidgetRepository,
            IMapper mapper,
            IPaginationService paginationService,
            IObjectAccessRepository objectAccessRepository,
            IUserPrincipalityFactory userPrincipalityFactory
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
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpPost("")]
        public async Task<IActionResult> GetDataAsync(int databaseId, int selectionId, [FromBody] GeneratePieChartRequest request)
        {
            // Settings are built inline rather than through a helper. DatabaseId and SelectionId
            // come from the route, so the chart uses the selection named in the URL.
            var chartSettings = new BOL.Domain.Charting.SummaryChartSettings
            {
                Category = request.Category,
                DatabaseId = databaseId,
                EndDate = request.EndDate,
                GraphSubType = request.GraphSubType,
                GraphType = request.GraphType,
                Id = request.Id,
                SelectionId = selectionId,
                Series = request.Series,
                StartDate = request.StartDate,
                SummaryFunction = request.SummaryFunction,
            };

            // These lists are added without null checks, so the request must include all four.
            chartSettings.SamplePoints.AddRange(request.SamplePoints);
            chartSettings.Variables.AddRange(request.Variables);
            chartSettings.Sources.AddRange(request.Sources);
            chartSettings.Sites.AddRange(request.Sites);

            // The as cast gives null instead of throwing if the generator returns another data
            // type, and the response wraps whatever results.
            var dataResult = await GenerateChartAsync(chartSettings).ConfigureAwait(false) as SummaryChartData;

            return Ok(new GenerateSummaryChartResponse(dataResult));
        }

        [HttpPost]
        [Route("dashboard")]
        public Task<IActionResult> AddToDashboardAsync([FromBody] AddPieToDashboardRequest request)
        {
            // Principalities are fetched once, up front, and the widget builder below reads the
            // desktop user id from them.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // databaseId comes from the route values because it is not a parameter of this action.
            // The title is HTML-decoded before it is saved.
            return AddToDashboardAsync(
                request.DashboardId,
                Convert.ToInt32(RouteData.Values["databaseId"]),
                HttpUtility.HtmlDecode(request.Title),
                request.ChartSettings.GraphType,
                () =>
                {
                    // Unlike the line chart, Sites and Sources are stored too. Each list is
                    // comma-joined, so Sites ["2","5"] becomes "2,5", and a null list becomes an
                    // empty string.
                    return new DAL.Entities.Dashboards.tblDataWidget
                    {
                        bDeleted = false,
                        dtEnd = request.ChartSettings.EndDate,
                        dtStart = request.ChartSettings.StartDate,
                        dtUpdate = DateTime.Now,
                        lSelectionID = Convert.ToInt32(RouteData.Values["selectionId"]),
                        lUpdateUserID = userPrincipalities.GetDesktopUserId(),
                        sSamplePoints = request.ChartSettings.SamplePoints == null ? string.Empty : string.Join(",", request.ChartSettings.SamplePoints),
                        sSites = request.ChartSettings.Sites == null ? string.Empty : string.Join(",", request.ChartSettings.Sites),
                        sSources = request.ChartSettings.Sources == null ? string.Empty : string.Join(",", request.ChartSettings.Sources),
                        sVariables = request.ChartSettings.Variables == null ? string.Empty : string.Join(",", request.ChartSettings.Variables),
                    };
                },
                dataWidget =>
                {
                    // A pie widget has no extra rows keyed by the new widget id, so this step
                    // returns an already completed task.
                    return Task.CompletedTask;
                },
                () =>
                {
                    // Only category, series, chart type, subtype and summary function are kept
                    // here. Dates and lists go into the widget row built by the first delegate.
                    var widgetSettings = new BOL.ClientData.Dashboards.GraphWidget.GraphWidgetSettings
                    {
                        Category = request.ChartSettings.Category,
                        Series = request.ChartSettings.Series,
                        ChartType = request.ChartSettings.GraphType,
                        SubType = request.ChartSettings.GraphSubType,
                        Summary = request.ChartSettings.SummaryFunction,
                    };

                    return JsonConvert.SerializeObject(widgetSettings);
                }
            );
        }
    }
}
