/*
 * Reads and updates one report widget on a dashboard. GET follows the same pattern as the other
 * widget endpoints: it checks that the widget belongs to the dashboard in the route, resolves the
 * caller's principalities, loads the widget data with them and maps it to a
 * ReportWidgetDataResponse. PUT also requires edit permission on the dashboard. It maps the
 * request's report entries to domain ReportWidgetItem objects and saves them with the new title.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Dashboards;
using RENBEBEX.PrinoNex.Models.Responses.Dashboards;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Dashboards;

[Route("api/dashboards/{dashboardId:int}/reports/{widgetId:int}")]
[ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess", Mode = PermissionType.View)]
[FeatureAuthorize(FeatureCode.ActionPlanDashboard)]
[ApiController]
public class DashboardReportApiController : ControllerBase
{
    private readonly IDashboardReportWidgetManager _dashboardReportWidgetManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IMapper _mapper;
    private readonly IDashboardManager _dashboardManager;

    public DashboardReportApiController(IDashboardReportWidgetManager dashboardReportWidgetManager, IUserPrincipalityFactory userPrincipalityFactory, IMapper mapper, IDashboardManager dashboardManager)
    {
        _dashboardReportWidgetManager = dashboardReportWidgetManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _mapper = mapper;
        _dashboardManager = dashboardManager;
    }

    [HttpGet]
    [Route("")]
    public async Task<IActionResult> GetDataAsync(int dashboardId, int widgetId)
    {
        var widget = await _dashboardManager.GetWidgetAsync(widgetId).ConfigureAwait(false);

        if (widget is not null && widget.DashboardId != dashboardId)
            return NotFound();

        var principalities = _userPrincipalityFactory.GetPrincipalities();

        var reportWidget = await _dashboardReportWidgetManager.GetAsync(widgetId, principalities).ConfigureAwait(false);

        return Ok(_mapper.Map<ReportWidgetDataResponse>(reportWidget));
    }

    [HttpPut]
    [Route("")]
    [ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess", Mode = PermissionType.Edit)]
    public async Task<IActionResult> UpdateAsync(int dashboardId, ReportWidgetDataRequest request)
    {
        // The widget to update comes from request.Id in the body, not from the widgetId route
        // value. It is checked against the dashboard in the route in the same way as in GET.
        var widget = await _dashboardManager.GetWidgetAsync(request.Id).ConfigureAwait(false);

        if (widget is not null && widget.DashboardId != dashboardId)
            return NotFound();

        var reportItems = _mapper.Map<IEnumerable<BOL.ClientData.Dashboards.ReportWidget.ReportWidgetItem>>(request.Reports);

        await _dashboardReportWidgetManager.UpdateAsync(request.Id, request.Title, reportItems).ConfigureAwait(false);

        // Responds with the updated widget's id, not with the saved data.
        return Ok(request.Id);
    }
}
