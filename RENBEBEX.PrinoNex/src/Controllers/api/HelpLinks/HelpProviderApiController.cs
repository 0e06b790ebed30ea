/*
 * Returns the help links associated with a front-end route, each mapped to a response model.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.HelpLinks;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.HelpLinks;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.HelpLinks;

[Route("api/helpprovider")]
[ApiController]
[IgnoreDatabaseValidation]
public class HelpProviderApiController : ControllerBase
{
    private readonly IHelpLinkRepository _helpLinkRepository;
    private readonly IMapper _mapper;

    public HelpProviderApiController(IHelpLinkRepository helpLinkRepository, IMapper mapper)
    {
        _helpLinkRepository = helpLinkRepository;
        _mapper = mapper;
    }


    /// <summary>
    /// The route is read from the JSON body as a single string, so callers send it quoted.
    /// </summary>
    [HttpPost("generatehelplinks")]
    public async Task<IActionResult> GenerateHelpLinksAsync([FromBody] string route)
    {
        var allLinks = await _helpLinkRepository.AssociatedLinksAsync(route).ConfigureAwait(false);
        
        // Each link is mapped separately, and the lazy sequence is enumerated when the result is
        // serialised.
        return Ok(allLinks.Select(l => _mapper.Map<HelpLinkResponse>(l)));
    }
    
}
