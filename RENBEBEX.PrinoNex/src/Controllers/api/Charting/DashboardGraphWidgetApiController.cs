/*
 * Serves chart data for one dashboard widget through three endpoints: the rendered chart, a paged
 * drill-down table, and drill-down chart data for a chosen point. Each endpoint first checks the
 * caller's principalities against the dashboard. It then confirms that the widget belongs to the
 * dashboard named in the route. Chart and drill-down results come from the graph widget generator
 * and pass through the chart response factory, while table rows come from the list generator using
 * settings parsed from the widget. Every failure, whether denied access, a mismatched widget or
 * missing data, returns a bare 400.
 */
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Charting;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Models.Api.Request.Graphing;
using RENBEBEX.PrinoNex.Models.Requests.Graphing;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.PrinoNex.Controllers.api.Charting
{
    /// <summary>
    /// Both route ids carry int constraints, so a non-numeric segment fails to match the route and
    /// never reaches these actions.
    /// </summary>
    [Route("api/dashboards/{dashboardId:int}/widgets/{widgetId:int}/chart")]
    [FeatureAuthorize(FeatureCode.ReCharts)]
    [ApiController]
    [UnchangedCase]
    public class DashboardGraphWidgetApiController : ControllerBase
    {
        #region Init

        private readonly IGraphWidgetGenerator _graphWidgetGenerator;
        private readonly IChartResponseFactory _chartResponseFactory;
        private readonly IGraphWidgetListGenerator _graphWidgetListGenerator;
        private readonly IDashboardPermissionManager _dashboardPermissionManager;
        /// <summary>
        /// Loads a widget by id; used to check which dashboard the widget belongs to and, for the
        /// table, to read its stored JSON settings.
        /// </summary>
        private readonly IGetEntity<int, DashboardWidget> _getDashboardWidget;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public DashboardGraphWidgetApiController(
            IGraphWidgetGenerator graphWidgetGenerator,
            IChartResponseFactory chartResponseFactory,
            IGraphWidgetListGenerator graphWidgetListGenerator,
            IDashboardPermissionManager dashboardPermissionManager,
            IGetEntity<int, DashboardWidget> getDashboardWidget,
            IUserPrincipalityFactory userPrincipalityFactory)
        {
            _graphWidgetGenerator = graphWidgetGenerator;
            _chartResponseFactory = chartResponseFactory;
            _graphWidgetListGenerator = graphWidgetListGenerator;
            _dashboardPermissionManager = dashboardPermissionManager;
            _getDashboardWidget = getDashboardWidget;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        #endregion Init

        // Examples:
        //   /api/dashboards/1/widgets/466/chart
        //   /api/dashboards/1/widgets/466/chart/drilldown

        #region Methods

        [HttpGet]
        [Route("")]
        public async Task<IActionResult> GetGraphWidgetDataAsync(int dashboardId, int widgetId)
        {
            // The || short-circuits, so the widget is looked up only after access is granted. A
            // missing widget gives a null DashboardId, which never equals an int, so an unknown id
            // also fails here: widget 466 belonging to dashboard 2, requested under dashboard 1,
            // compares 2 != 1 and returns 400.
            if (!_dashboardPermissionManager.HasAccess(_userPrincipalityFactory.GetPrincipalities(), dashboardId) || _getDashboardWidget.Get(widgetId)?.DashboardId != dashboardId)
            {
                return BadRequest();
            }

            // A null result is treated as a failure below rather than as an empty chart.
            var data = await _graphWidgetGenerator.GenerateAsync(widgetId).ConfigureAwait(false);
            if (data != null)
            {
                return Ok(_chartResponseFactory.ConvertResponse(data));
            }

            return BadRequest();
        }

        /// <summary>
        /// Retrieves the drill down table data for the desired widget of a dashboard.
        /// /api/dashboards/{dashboardId:int}/widgets/{widgetId:int}/chart/table/{page}/{size}/{direction}/{sort}
        /// </summary>
        /// <param name="dashboardId"></param>
        /// <param name="widgetId"></param>
        /// <param name="page"></param>
        /// <param name="size"></param>
        /// <param name="direction"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("table/{page}/{size}/{direction}/{sort}")]
        public async Task<IActionResult> GetDrillDownTableAsync(int dashboardId, int widgetId, int page, int size, string direction, string sort)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // Applies the same checks as the other actions, but as nested ifs so that the loaded
            // widget can be reused for its settings.
            if (_dashboardPermissionManager.HasAccess(principalities, dashboardId))
            {
                var dashboardWidget = _getDashboardWidget.Get(widgetId);
                // A widget with null or empty Settings has nothing to deserialize, so it falls
                // through to 400.
                if (dashboardWidget != null && dashboardWidget.DashboardId == dashboardId && !string.IsNullOrEmpty(dashboardWidget.Settings))
                {
                    var settings =
                        JsonConvert.DeserializeObject<BOL.ClientData.Dashboards.GraphWidget.GraphWidgetSettings>(dashboardWidget.Settings);
                    // The parsed settings and the raw paging and sort arguments are passed to the
                    // list generator unchanged; a null result also ends in 400.
                    var result = await _graphWidgetListGenerator.GetTableDataAsync(dashboardWidget, settings, page, size, direction, sort).ConfigureAwait(false);
                    if (result != null)
                    {
                        // Table data is returned as the list generator produced it, without the
                        // chart response conversion used by the other two actions.
                        return Ok(result);
                    }
                }
            }

            return BadRequest();
        }

        /// <summary>
        /// Retrieves the drill down data for the desired widget of a dashboard.
        /// /api/dashboards/1/widgets/466/chart/drilldown
        /// </summary>
        /// <param name="dashboardId"></param>
        /// <param name="widgetId"></param>
        /// <param name="drillDownRequest"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("drilldown")]
        public async Task<IActionResult> GetGraphDrillDownDataAsync(int dashboardId, int widgetId, [FromBody] WidgetDrillDownRequest drillDownRequest)
        {
            if (!_dashboardPermissionManager.HasAccess(_userPrincipalityFactory.GetPrincipalities(), dashboardId) || _getDashboardWidget.Get(widgetId)?.DashboardId != dashboardId)
            {
                return BadRequest();
            }

            // Only the category, series and date range from the request reach the generator,
            // copied into the domain type it takes.
            var drillDownDetails = new BOL.Domain.Charting.SummaryDrillDownDetails
            {
                CategoryId = drillDownRequest.CategoryId,
                SeriesId = drillDownRequest.SeriesId,
                StartDate = drillDownRequest.StartDate,
                EndDate = drillDownRequest.EndDate
            };
            var data = await _graphWidgetGenerator.GenerateDrillDown(widgetId, drillDownDetails).ConfigureAwait(false);
            if (data != null)
            {
                // Uses the same conversion as the main chart response.
                return Ok(_chartResponseFactory.ConvertResponse(data));
            }

            return BadRequest();
        }

        #endregion Methods
    }
}
