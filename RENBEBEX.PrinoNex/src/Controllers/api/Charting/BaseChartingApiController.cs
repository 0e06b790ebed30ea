/*
 * Shared base for charting API controllers: it holds the charting, dashboard, widget, mapping,
 * pagination and access services, and offers three protected virtual helpers that subclasses call
 * from their actions. GenerateChartAsync hands settings straight to the chart generator.
 * AddToDashboardAsync finds the caller's dashboard and the "graph" widget type, then runs the
 * caller's callbacks in a fixed order: build the data widget row, store it to get its id, run the
 * follow-up callback, serialise the settings, and finally save a dashboard widget that points at
 * the new data widget. GetDataPagedAsync checks selection permission before it fetches a page and
 * maps it to table rows.
 */
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Tables;
using RENBEBEX.DAL.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Dashboards;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Datum;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using DashboardWidget = RENBEBEX.BOL.Domain.Dashboards.DashboardWidget;

namespace RENBEBEX.PrinoNex.Controllers.api.Charting;

public class BaseChartingApiController : ControllerBase
{
    /// <summary>
    /// Looks up widget type definitions by a string key; AddToDashboardAsync asks for "graph" and
    /// takes its id, default size and update frequency.
    /// </summary>
    private readonly IGetEntity<string, WidgetType> _getWidgetType;
    private readonly IChartGenerator _chartGenerator;
    private readonly ISaveEntity<DashboardWidget> _saveWidget;
    private readonly IGatewayDashboardRepository _dashboardRepository;
    private readonly IDataWidgetRepository _dataWidgetRepository;
    private readonly IMapper _mapper;
    private readonly IPaginationService _paginationService;
    private readonly IObjectAccessRepository _objectAccessRepository;
    /// <summary>
    /// Supplies the current user's principalities, used both to scope the dashboard lookup to the
    /// user and to check selection permission.
    /// </summary>
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    /// <summary>
    /// Protected, so only derived controllers create it; each service is stored as given.
    /// </summary>
    protected BaseChartingApiController(IChartGenerator chartGenerator,
        ISaveEntity<DashboardWidget> saveWidget,
        IGetEntity<string, WidgetType> getWidgetType,
        IGatewayDashboardRepository dashboardRepository,
        IDataWidgetRepository dataWidgetRepository,
        IMapper mapper,
        IPaginationService paginationService,
        IObjectAccessRepository objectAccessRepository,
        IUserPrincipalityFactory userPrincipalityFactory)
    {
        _chartGenerator = chartGenerator;
        _saveWidget = saveWidget;
        _dashboardRepository = dashboardRepository;
        _dataWidgetRepository = dataWidgetRepository;
        _mapper = mapper;
        _paginationService = paginationService;
        _objectAccessRepository = objectAccessRepository;
        _userPrincipalityFactory = userPrincipalityFactory;
        _getWidgetType = getWidgetType;
    }

    protected virtual Task<BaseChartData> GenerateChartAsync(ChartSettings chartSettings)
    {
        return _chartGenerator.GenerateChartAsync(chartSettings);
    }

    /// <summary>
    /// Returns Unauthorized when the dashboard is not found for the current user and BadRequest
    /// when the "graph" widget type is missing. None of the three callbacks run unless both lookups
    /// succeed, so nothing is written on either failure.
    /// </summary>
    protected virtual async Task<IActionResult> AddToDashboardAsync(int dashboardId, int databaseId,
        string widgetTitle, GraphType chartType, Func<tblDataWidget> dataWidgetCreator, 
        Func<tblDataWidget, Task> widgetDataCreatedAsync, Func<string> serialisedSettings)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        // The lookup is filtered by the current user's id, so a dashboard id that exists but
        // belongs to another user comes back null and ends in Unauthorized.
        var dashboard = _dashboardRepository.GetDashboardForUser(dashboardId, userPrincipalities.GetUserId());
        if (dashboard != null)
        {
            var widgetDesignation = _getWidgetType.Get("graph");
            if (widgetDesignation != null)
            {
                var dataWidget = dataWidgetCreator();
                // The id returned by the repository is written back onto the entity before
                // widgetDataCreatedAsync runs, so that callback and DataWidgetId below both see
                // the stored id.
                dataWidget.lWidgetID = await _dataWidgetRepository.AddAsync(dataWidget, userPrincipalities)
                    .ConfigureAwait(false);
                await widgetDataCreatedAsync(dataWidget).ConfigureAwait(false);
                // The settings callback runs only after the data widget has been stored and the
                // follow-up callback has finished.
                var settings = serialisedSettings();
                
                // The widget is placed at row 0, column 0. Map charts get a fixed 6 by 6 size;
                // every other chart type takes the widget type's default width and height.
                var dashboardWidget = new DashboardWidget
                {
                    Column = 0,
                    DashboardId = dashboard.lDashboardID,
                    DatabaseId = databaseId,
                    DataWidgetId = dataWidget.lWidgetID,
                    Height = chartType == GraphType.Map ? 6 : widgetDesignation.DefaultHeight,
                    Row = 0,
                    Settings = settings,
                    Title = widgetTitle,
                    UpdateFrequencyInMinutes = widgetDesignation.DefaultUpdateFrequencyInMinutes,
                    WidgetType = (BOL.Domain.Enums.Dashboards.WidgetType)widgetDesignation.Id,
                    Width = chartType == GraphType.Map ? 6 : widgetDesignation.DefaultWidth,
                };

                _saveWidget.Add(dashboardWidget);
                return Ok();
            }

            return BadRequest();
        }

        return Unauthorized();
    }

    /// <summary>
    /// Returns BadRequest both for null settings and for a denied permission. The pagedData
    /// delegate is invoked only after permission on settings.SelectionId is granted.
    /// </summary>
    protected virtual async Task<IActionResult> GetDataPagedAsync(ChartSettings settings, int size,
        Func<Task<PagedResult<DataListItem>>> pagedData)
    {
        if (settings != null)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var permitted = await _objectAccessRepository.CheckPermissionAsync(userPrincipalities,
                ObjectType.Selection, settings.SelectionId).ConfigureAwait(false);
            if (permitted)
            {
                var data = await pagedData().ConfigureAwait(false);
                var rows = _mapper.Map<List<ListTableRow>>(data.Page);
                // The size argument is used only here, with the total row count, to work out the
                // last page number; the delegate alone decides which rows are fetched.
                var lastPage = _paginationService.GetLastPageNumber(size, data.TotalRows);
                var response = new ListTablePageResponse(rows, lastPage);
                return Ok(response);
            }
        }

        return BadRequest();
    }
}
