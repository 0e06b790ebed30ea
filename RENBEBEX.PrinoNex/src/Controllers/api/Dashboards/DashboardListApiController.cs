using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Dashboards;

/// <summary>
/// dashboardId is read only by ObjectAuthorize, which needs View permission on that dashboard. The
/// action never receives it.
/// </summary>
[Route("api/dashboards/{dashboardId:int}/lists/{widgetId:int}")]
[ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess", Mode = PermissionType.View)]
[FeatureAuthorize(FeatureCode.ActionPlanDashboard)]
[ApiController]
public class DashboardListApiController : ControllerBase
{
    private readonly IDashboardListWidgetManager _dashboardListWidgetManager;

    public DashboardListApiController(IDashboardListWidgetManager dashboardListWidgetManager)
    {
        _dashboardListWidgetManager = dashboardListWidgetManager;
    }

    [HttpGet]
    [Route("")]
    public async Task<IActionResult> GetDataAsync(int widgetId)
    {
        // Only the widget id is passed here, with no principalities, unlike the obligation status
        // and report widgets.
        var list = await _dashboardListWidgetManager.GetAsync(widgetId).ConfigureAwait(false);

        return Ok(list);
    }
}
