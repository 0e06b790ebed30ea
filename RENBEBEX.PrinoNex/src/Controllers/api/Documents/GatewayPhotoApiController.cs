/*
 * Serves a site logo image to callers as an embedded file. The route id selects which logo is
 * requested: id 1 passes true to the logo manager, and any other id passes false. If the manager
 * returns nothing, or a logo without content, the response is 204 No Content. Otherwise the logo
 * is mapped to EmbeddedFile and returned.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Documents
{
    [Route("api/photos")]
    [ApiController]
    public class GatewayPhotoApiController : ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly ISiteLogoManager _siteLogoManager;

        public GatewayPhotoApiController(
            IMapper mapper,
            ISiteLogoManager siteLogoManager)
        {
            _mapper = mapper;
            _siteLogoManager = siteLogoManager;
        }


        [HttpGet("{id:int}/data")]
        public async Task<IActionResult> GetAsync(int id)
        {
            // Only an id of exactly 1 yields true. For example, both 0 and 2 request the same logo
            // as each other.
            var result = await _siteLogoManager.GetAsync(id == 1).ConfigureAwait(false);
            if (result?.Content == null)
            {
                return NoContent();
            }
            return Ok(_mapper.Map<EmbeddedFile>(result));
        }
    }
}
