/*
 * Returns the contents of one list widget on a dashboard, once the widget is confirmed to be
 * attached to the dashboard in the route. Unlike the other widget endpoints, it returns the
 * manager's result as is, with no mapping to a response model.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Dashboards;

[Route("api/dashboards/{dashboardId:int}/lists/{widgetId:int}")]
[ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess", Mode = PermissionType.View)]
[FeatureAuthorize(FeatureCode.ActionPlanDashboard)]
[ApiController]
public class DashboardListApiController : ControllerBase
{
    private readonly IDashboardListWidgetManager _dashboardListWidgetManager;
    private readonly IDashboardManager _dashboardManager;

    public DashboardListApiController(IDashboardListWidgetManager dashboardListWidgetManager, IDashboardManager dashboardManager)
    {
        _dashboardListWidgetManager = dashboardListWidgetManager;
        _dashboardManager = dashboardManager;
    }

    [HttpGet]
    [Route("")]
    public async Task<IActionResult> GetDataAsync(int dashboardId, int widgetId)
    {
        var widget = await _dashboardManager.GetWidgetAsync(widgetId).ConfigureAwait(false);

        // A widget found under a different dashboard gives 404. When no widget is found, the
        // request goes on and the list manager is still asked for that id.
        if (widget is not null && widget.DashboardId != dashboardId)
            return NotFound();

        var list = await _dashboardListWidgetManager.GetAsync(widgetId).ConfigureAwait(false);

        return Ok(list);
    }
}
