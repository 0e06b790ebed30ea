/*
 * Lets a super user save, list and delete the site logos. Each endpoint passes the request
 * straight to the customise-site manager and answers 200, either with no body or with the
 * manager's logo model. The isLarge query flag defaults to true when omitted and is handed
 * unchanged to both save and delete, so one pair of endpoints serves both logo sizes.
 */
namespace RENBEBEX.PrinoNex.Controllers.api
{
    using System.Threading.Tasks;
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.BOL.Models;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;

    [Route("api/CustomiseSite")]
    [RoleAuthorize(Role.SuperUser)]
    [ApiController]
    [UnchangedCase]
    [IgnoreDatabaseValidation]
    public class CustomiseSiteApiController : ControllerBase
    {
        private readonly ICustomiseSiteManager _customiseSiteManager;

        public CustomiseSiteApiController(ICustomiseSiteManager customiseSiteManager)
        {
            this._customiseSiteManager = customiseSiteManager;
        }

        [HttpPost("SaveLogo")]
        public async Task<IActionResult> SaveLogoAsync([FromBody]Logo model, bool isLarge = true)
        {
            await this._customiseSiteManager.SaveLogoAsync(model, isLarge).ConfigureAwait(false);
            return this.Ok();
        }

        [HttpGet("GetLogos")]
        public async Task<IActionResult> GetLogosAsync()
        {
            var model = await this._customiseSiteManager.GetLogosAsync().ConfigureAwait(false);
            return this.Ok(model);
        }

        /// <summary>
        /// Deletion is exposed as a GET, so a plain browser request to this route removes the logo.
        /// </summary>
        [HttpGet("DeleteLogo")]
        public async Task<IActionResult> DeleteLogoAsync(bool isLarge = true)
        {
            await this._customiseSiteManager.DeleteLogoAsync(isLarge).ConfigureAwait(false);
            return this.Ok();
        }
    }
}
