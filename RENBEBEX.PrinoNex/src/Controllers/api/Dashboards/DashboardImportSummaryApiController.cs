using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Importing;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Dashboards;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Dashboards;

/// <summary>
/// Every action needs view permission on the route's dashboard and the ActionPlanDashboard feature.
/// </summary>
[Route("api/dashboards/{dashboardId:int}/importsummary/{widgetId:int}")]
[ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess", Mode = PermissionType.View)]
[FeatureAuthorize(FeatureCode.ActionPlanDashboard)]
[ApiController]
public class DashboardImportSummaryApiController : ControllerBase
{
    private readonly IImportSummaryManager _importSummaryManager;
    private readonly IMapper _mapper;

    public DashboardImportSummaryApiController(IImportSummaryManager importSummaryManager, IMapper mapper)
    {
        _importSummaryManager = importSummaryManager;
        _mapper = mapper;
    }

    [HttpGet]
    [Route("")]
    public async Task<IActionResult> GetDataAsync(int widgetId)
    {
        // The dashboardId is bound only for that check; the summary is fetched by widgetId alone.
        var summary = await _importSummaryManager.GetAsync(widgetId).ConfigureAwait(false);

        return Ok(_mapper.Map<ImportSummaryResponse>(summary));
    }
}
