/*
 * Serves the data for one import-summary widget on a dashboard. Each GET loads the widget by id
 * and answers 404 when it belongs to a dashboard other than the one in the route. Otherwise it
 * fetches the summary for that widget id and maps it to an ImportSummaryResponse with AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.Importing;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Dashboards;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Dashboards;

[Route("api/dashboards/{dashboardId:int}/importsummary/{widgetId:int}")]
[ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess", Mode = PermissionType.View)]
[FeatureAuthorize(FeatureCode.ActionPlanDashboard)]
[ApiController]
public class DashboardImportSummaryApiController : ControllerBase
{
    private readonly IImportSummaryManager _importSummaryManager;
    private readonly IMapper _mapper;
    private readonly IDashboardManager _dashboardManager;

    public DashboardImportSummaryApiController(IImportSummaryManager importSummaryManager, IMapper mapper, IDashboardManager dashboardManager)
    {
        _importSummaryManager = importSummaryManager;
        _mapper = mapper;
        _dashboardManager = dashboardManager;
    }

    [HttpGet]
    [Route("")]
    public async Task<IActionResult> GetDataAsync(int dashboardId, int widgetId)
    {
        var widget = await _dashboardManager.GetWidgetAsync(widgetId).ConfigureAwait(false);

        // The dashboard permission is keyed on dashboardId, but the widget is looked up by
        // widgetId alone. This 404 stops a widget of another dashboard from being read through
        // this dashboard's permission. A widget that is not found passes this check.
        if (widget is not null && widget.DashboardId != dashboardId)
            return NotFound();

        var summary = await _importSummaryManager.GetAsync(widgetId).ConfigureAwait(false);

        return Ok(_mapper.Map<ImportSummaryResponse>(summary));
    }
}
