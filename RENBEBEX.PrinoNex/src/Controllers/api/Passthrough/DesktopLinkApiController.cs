/*
 * Issues a desktop browser link to users with the passthrough feature. The manager creates the
 * link, and the action wraps it in a JsonResult inside a 200 OK response.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Passthrough;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Passthrough;

[ApiController]
[Route("api/desktoplink")]
[FeatureAuthorize(FeatureCode.UsePassthroughs)]
public class DesktopLinkApiController : ControllerBase
{
    private readonly IDesktopLinkManager _desktopLinkManager;

    public DesktopLinkApiController(IDesktopLinkManager desktopLinkManager) => _desktopLinkManager = desktopLinkManager;

    [HttpGet]
    [Route("generatedesktopbrowserlink")]
    public IActionResult GenerateDesktopBrowserLink()
    {
        var result = _desktopLinkManager.CreateDesktopLink();
        return Ok(new JsonResult(result));
    }
}
