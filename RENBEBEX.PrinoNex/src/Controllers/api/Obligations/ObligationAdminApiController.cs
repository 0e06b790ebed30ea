/*
 * Returns the obligations visible to the current caller, shaped for selection lists. The action
 * first gets the caller's principalities from the factory and passes them to the obligation
 * repository as its filter. It then maps the result to ObligationSelectionListResponse items. The
 * role and feature attributes are declared on the class, so any action added here inherits both.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations;

// Inside the namespace, so that Domain names this alias rather than RENBEBEX.PrinoNex.Domain.
using Domain = RENBEBEX.BOL.Domain;

[Route("api/ObligationAdmin")]
[RoleAuthorize(Domain.Enums.Security.Role.SystemAdministrator)]
[FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro)]
[ApiController]
[UnchangedCase]
public class ObligationAdminApiController : ControllerBase
{
    private readonly IObligationRepository _obligationsRepository;
    private readonly IMapper _mapper;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    public ObligationAdminApiController(IObligationRepository obligationsRepository, IMapper mapper, IUserPrincipalityFactory userPrincipalityFactory)
    {
        _obligationsRepository = obligationsRepository;
        _mapper = mapper;
        _userPrincipalityFactory = userPrincipalityFactory;
    }

    [HttpGet]
    [Route("")]
    public async Task<IActionResult> GetAsync()
    {
        // Principalities are fetched inside the action rather than in the constructor, so each
        // request reads them afresh.
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var obligations = await _obligationsRepository.GetObligationsAsync(userPrincipalities).ConfigureAwait(false);

        // Mapping targets a List, so the response body is an array even when no obligation
        // matches.
        var responses = _mapper.Map<List<ObligationSelectionListResponse>>(obligations);

        return Ok(responses);
    }
}
