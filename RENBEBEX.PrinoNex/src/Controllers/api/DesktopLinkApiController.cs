/*
 * Serves a single GET, limited by the open-in-desktop feature attribute, that asks the desktop
 * link manager for a new link and returns it.
 */
namespace RENBEBEX.PrinoNex.Controllers.api
{
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.BOL.Interfaces.Managers;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;

    [Route("api/desktoplink")]
    [FeatureAuthorize(FeatureCode.OpenInDesktopApplication)]
    [ApiController]
    public class DesktopLinkApiController : ControllerBase
    {
        private readonly IDesktopLinkManager _desktopLinkManager;

        public DesktopLinkApiController(
            IDesktopLinkManager desktopLinkManager)
        {
            _desktopLinkManager = desktopLinkManager;
        }

        [HttpGet]
        [Route("generatedesktopbrowserlink")]
        public IActionResult GenerateDesktopBrowserLink()
        {
            var response = _desktopLinkManager.CreateDesktopLink();
            // The link is wrapped in a JsonResult that is itself passed to Ok, so the body is that
            // serialized wrapper with the link as its Value.
            return Ok(new JsonResult(response));
        }
    }
}
