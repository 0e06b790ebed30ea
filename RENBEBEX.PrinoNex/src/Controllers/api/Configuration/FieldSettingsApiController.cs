/*
 * Tells callers whether single sign-on is enabled by returning the EnableSSO flag from the
 * injected application settings on each request.
 */
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Configuration
{
    [Route("api/fieldsettings")]
    [ApiController]
    public class FieldSettingsApiController : ControllerBase
    {
        private readonly IAppSettings _appSettings;

        public FieldSettingsApiController(IAppSettings appSettings)
        {
            _appSettings = appSettings;
        }

        /// <summary>
        /// AllowAnonymous lets this run with no signed-in user.
        /// </summary>
        [AllowAnonymous]
        [HttpGet("issinglesignonenabled")]
        public IActionResult IsSingleSignOnEnabled()
        {
            return Ok(_appSettings.EnableSSO);
        }
    }
}
