/*
 * Returns the obligation-status data for one dashboard widget. The GET first checks that the
 * widget belongs to the dashboard in the route. It then takes the current user's principalities
 * from the factory and passes them with the widget id to the widget manager, so the result depends
 * on the caller as well as the widget. The result is mapped to an ObligationStatusResponse.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Dashboards;

[Route("api/dashboards/{dashboardId:int}/obligationstatus/{widgetId:int}")]
[ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess", Mode = PermissionType.View)]
[FeatureAuthorize(FeatureCode.ActionPlanDashboard)]
[ApiController]
public class DashboardObligationStatusApiController : ControllerBase
{
    private readonly IDashboardObligationStatusWidgetManager _dashboardObligationStatusWidgetManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IMapper _mapper;
    private readonly IDashboardManager _dashboardManager;

    public DashboardObligationStatusApiController(IDashboardObligationStatusWidgetManager dashboardObligationStatusWidgetManager, IUserPrincipalityFactory userPrincipalityFactory, IMapper mapper, IDashboardManager dashboardManager)
    {
        _dashboardObligationStatusWidgetManager = dashboardObligationStatusWidgetManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _mapper = mapper;
        _dashboardManager = dashboardManager;
    }

    [HttpGet]
    [Route("")]
    public async Task<IActionResult> GetDataAsync(int dashboardId, int widgetId)
    {
        var widget = await _dashboardManager.GetWidgetAsync(widgetId).ConfigureAwait(false);

        // Answers 404 when the widget is attached to another dashboard, so view permission on
        // dashboardId cannot reach widgets elsewhere. A widget that is not found is not rejected
        // here.
        if (widget is not null && widget.DashboardId != dashboardId)
            return NotFound();

        // Read only after the ownership check, so a rejected request makes no principality lookup.
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        var obligationStatus = await _dashboardObligationStatusWidgetManager.GetAsync(widgetId, principalities).ConfigureAwait(false);

        return Ok(_mapper.Map<ObligationStatusResponse>(obligationStatus));
    }
}
