/*
 * Serves bar chart data for one selection and saves a bar chart as a dashboard widget.
 * GetDataAsync copies the route ids and the request body into SummaryChartSettings, hands them to
 * the base GenerateChartAsync and wraps the result. AddToDashboardAsync passes the base overload
 * the dashboard id, the route's database id, a decoded title, the graph type and three callbacks.
 * One builds the tblDataWidget row, one leaves the secondary axis empty, and one serialises the
 * display settings to JSON. ObjectAuthorize names the "selectionId" route value, so that name must
 * match the class route template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.DAL.Entities.Dashboards;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Charting;
using RENBEBEX.PrinoNex.Models.Responses.Charting;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using DashboardWidget = RENBEBEX.BOL.Domain.Dashboards.DashboardWidget;

namespace RENBEBEX.PrinoNex.Controllers.api.Charting
{
    /// <summary>
    ///     API Controller for Selection Bar Charts
    /// </summary>
    [Route("api/{databaseId:int}/selections/{selectionId:int}/chart/bar")]
    [FeatureAuthorize(FeatureCode.ChartData)]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    [UnchangedCase]
    public class SelectionBarChartApiController : BaseChartingApiController
    {
        /// <summary>
        /// The same instance is also forwarded to the base constructor; it is kept here so
        /// AddToDashboardAsync can resolve the caller's principalities.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public SelectionBarChartApiController(
            IChartGenerator chartGenerator,
            ISaveEntity<DashboardWidget> saveWidget,
            IGetEntity<string, WidgetType> getWidgetType,
            IGatewayDashboardRepository dashboardRepository,
            IDataWidgetRepository dataWidgetRepository,
            IMapper mapper,
            IPaginationService paginationService,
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
            this._userPrincipalityFactory = userPrincipalityFactory;
        }

        /// <summary>
        ///     Get or generate data for the current user and requested bar chart
        /// </summary>
        /// <param name="databaseId">The id of the current database</param>
        /// <param name="selectionId">The selection id.</param>
        /// <param name="request">The request.</param>
        /// <returns>A list of all the bar available data points</returns>
        [HttpPost]
        public async Task<IActionResult> GetDataAsync(int databaseId, int selectionId,
            [FromBody] GenerateBarChartRequest request)
        {
            // DatabaseId and SelectionId come from the route, not the body, so the settings target
            // the selection that ObjectAuthorize checked. The request's axis titles, invert/log
            // flags and annotations are not copied into these settings.
            var settings = new SummaryChartSettings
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
                StackBars = request.StackBars,
                YAxisMax = request.YAxisMax,
                YAxisMin = request.YAxisMin
            };

            // The items are appended into the settings' existing collections, so the request's
            // lists are only read.
            settings.SamplePoints.AddRange(request.SamplePoints);
            settings.Variables.AddRange(request.Variables);
            settings.Sources.AddRange(request.Sources);

            // GenerateChartAsync is inherited from BaseChartingApiController; the as cast narrows
            // its result to SummaryChartData for the response.
            var data = await this.GenerateChartAsync(settings).ConfigureAwait(false);

            return this.Ok(new GenerateSummaryChartResponse(data as SummaryChartData));
        }

        /// <summary>
        ///     Adds the chart to dashboard.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>OK on success</returns>
        [HttpPost]
        [Route("dashboard")]
        public Task<IActionResult> AddToDashboardAsync([FromBody] AddBarToDashboardRequest request)
        {
            // Principalities are resolved once, when the action runs, and captured by the
            // row-building callback, which reads the desktop user id from them for lUpdateUserID.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();

            // databaseId is not an action parameter here, so it is read from the class route; the
            // :int constraint there means Convert.ToInt32 receives a numeric value. The title is
            // HTML-decoded before saving, e.g. "Q1 &amp; Q2" becomes "Q1 & Q2".
            return this.AddToDashboardAsync(
                request.DashboardId,
                Convert.ToInt32(RouteData.Values["databaseId"]),
                HttpUtility.HtmlDecode(request.Title),
                request.ChartSettings.GraphType,
                () =>
                {
                    // Dates come from the chart settings, dtUpdate from local server time and the
                    // selection id from the route. Each id list is joined with a bare comma, so
                    // sample points [3, 7] are stored as "3,7". A null list is stored as an empty
                    // string rather than null, and sSites is set to null for bar widgets.
                    return new tblDataWidget
                    {
                        bDeleted = false,
                        dtEnd = request.ChartSettings.EndDate,
                        dtStart = request.ChartSettings.StartDate,
                        dtUpdate = DateTime.Now,
                        lSelectionID = Convert.ToInt32(RouteData.Values["selectionId"]),
                        lUpdateUserID = userPrincipalities.GetDesktopUserId(),
                        sSamplePoints = request.ChartSettings.SamplePoints == null
                            ? string.Empty
                            : string.Join(",", request.ChartSettings.SamplePoints),
                        sSites = null,
                        sSources = request.ChartSettings.Sources == null
                            ? string.Empty
                            : string.Join(",", request.ChartSettings.Sources),
                        sVariables = request.ChartSettings.Variables == null
                            ? string.Empty
                            : string.Join(",", request.ChartSettings.Variables)
                    };
                },
                (dataWidget) =>
                {
                    // No secondary axis values to save
                    return Task.CompletedTask;
                },
                () =>
                {
                    // Create graph settings JSON
                    var graphSettings = new GraphWidgetSettings
                    {
                        Category = request.ChartSettings.Category,
                        Series = request.ChartSettings.Series,
                        ChartType = request.ChartSettings.GraphType,
                        SubType = request.ChartSettings.GraphSubType,
                        Summary = request.ChartSettings.SummaryFunction,
                        StackBars = request.ChartSettings.StackBars,
                        YAxisTitle = request.ChartSettings.YAxisTitle,
                        XAxisTitle = request.ChartSettings.XAxisTitle,
                        YAxisMax = request.ChartSettings.YAxisMax,
                        YAxisMin = request.ChartSettings.YAxisMin,
                        YAxisInvert = request.ChartSettings.YAxisInvert,
                        YAxisLog = request.ChartSettings.YAxisLog
                    };
                    // Annotations are copied field by field into new Annotation objects only when
                    // the request has at least one; otherwise the settings keep the Annotations
                    // list they were created with.
                    if (request.ChartSettings.Annotations.Count > 0)
                        graphSettings.Annotations.AddRange(request.ChartSettings.Annotations.Select(x => new Annotation
                        {
                            Colour = x.Colour,
                            Dash = x.Dash,
                            Name = x.Name,
                            Value = x.Value
                        }));
                    // This JSON string is the callback's result for the base AddToDashboardAsync.
                    // StackBars, the axis titles and the axis flags are stored only here, not in
                    // the tblDataWidget columns.
                    return JsonConvert.SerializeObject(graphSettings);
                });
        }
    }
}
