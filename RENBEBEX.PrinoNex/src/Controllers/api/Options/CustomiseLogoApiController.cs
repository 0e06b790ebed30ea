/*
 * Serves api/customise/logos. AdvancedAdmin callers save or delete site logos through the site
 * logo manager, and callers with the View role read all of them. AutoMapper translates between the
 * request and response models and the domain objects.
 */
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Options;
using RENBEBEX.PrinoNex.Models.Responses.Options;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Options
{
    [Route("api/customise/logos")]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class CustomiseLogoApiController : ControllerBase
    {
        private readonly ISiteLogoManager _customiseSiteManager;
        private readonly IMapper _mapper;

        public CustomiseLogoApiController(ISiteLogoManager customiseSiteManager, IMapper mapper)
        {
            _customiseSiteManager = customiseSiteManager;
            _mapper = mapper;
        }

        [RoleAuthorize(Role.AdvancedAdmin)]
        [HttpPost]
        public async Task<IActionResult> SaveAsync([FromBody] LogoRequest request)
        {
            // The incoming request model is mapped to a domain Logo before saving, and the
            // response carries no body.
            var requestValue = _mapper.Map<Logo>(request);

            await _customiseSiteManager.SaveAsync(requestValue).ConfigureAwait(false);

            return Ok();
        }

        [RoleAuthorize(Role.View)]
        [HttpGet]
        public async Task<IActionResult> GetAsync()
        {
            var logos = await _customiseSiteManager.GetAllAsync().ConfigureAwait(false);

            // The whole collection from the manager is mapped into a single SiteLogosResponse.
            return Ok(_mapper.Map<SiteLogosResponse>(logos));
        }

        [RoleAuthorize(Role.AdvancedAdmin)]
        [HttpDelete("{id:int}")]
        public async Task<IActionResult> DeleteAsync(int id)
        {
            // The int route constraint means only integer ids reach this action, which deletes by
            // that id and returns 200 with no body.
            await _customiseSiteManager.DeleteAsync(id).ConfigureAwait(false);

            return Ok();
        }
    }
}
