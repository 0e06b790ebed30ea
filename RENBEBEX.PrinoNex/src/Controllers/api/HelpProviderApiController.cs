/*
 * Looks up the help links associated with a route string posted in the body. Each one is mapped
 * through AutoMapper from the domain HelpLink to the HelpLinkResponse shape.
 */
namespace RENBEBEX.PrinoNex.Controllers.api
{
    using System.Linq;
    using System.Threading.Tasks;
    using AutoMapper;
    using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Models.Api.Response.Help;
    using Microsoft.AspNetCore.Mvc;

    [Route("api/helpprovider")]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class HelpProviderApiController : ControllerBase
    {
        private readonly IHelpLinkRepository _helpLinkRepository;
        private readonly IMapper _mapper;

        public HelpProviderApiController(
            IHelpLinkRepository helpLinkRepository,
            IMapper mapper)
        {
            _helpLinkRepository = helpLinkRepository;
            _mapper = mapper;
        }

        [HttpPost("generatehelplinks")]
        public async Task<IActionResult> GenerateHelpLinks([FromBody]string route)
        {
            var links = await _helpLinkRepository.AssociatedLinks(route).ConfigureAwait(false);
            // Select is deferred, so each mapping runs as the response is serialized; no
            // associated links yield an empty array.
            return Ok(links.Select(l => _mapper.Map<BOL.Domain.System.HelpLink, HelpLinkResponse>(l)));
        }
    }
}
