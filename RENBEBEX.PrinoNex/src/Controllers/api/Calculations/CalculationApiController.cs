/*
 * Exposes HTTP endpoints that read and save the order of calculations and that start a
 * recalculation. Each action converts between request/response models and domain types through the
 * injected IMapper, then hands the work to the calculation manager or the recalculate manager.
 * Only the recalculate action also passes the current user's principalities, which it takes from
 * the factory on each request.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Calculations;

/// <summary>
/// The route requires an integer databaseId segment, so a URL whose segment is not an integer does
/// not match. The class-level FeatureAuthorize attribute sits over every action, in addition to
/// each action's own RoleAuthorize.
/// </summary>
[ApiController]
[Route("api/{databaseId:int}/calculation")]
[FeatureAuthorize(FeatureCode.EditCalculations)]
public class CalculationApiController : ControllerBase
{
    private readonly ICalculationManager _calculationManager;
    private readonly IRecalculateManager _recalculateManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IMapper _mapper;

    public CalculationApiController(ICalculationManager calculationManager, IRecalculateManager recalculateManager, IUserPrincipalityFactory userPrincipalityFactory, IMapper mapper)
    {
        _calculationManager = calculationManager;
        _recalculateManager = recalculateManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _mapper = mapper;
    }

    [HttpGet("ordering")]
    [RoleAuthorize(Role.GlobalAdmin)]
    public async Task<IActionResult> GetOrderingAsync()
    {
        IEnumerable<CalculationOrder> modelOrdering = await _calculationManager.GetOrderingAsync().ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<CalculationOrderResponse>>(modelOrdering));
    }

    [HttpPost("ordering")]
    [RoleAuthorize(Role.Editor)]
    public async Task<IActionResult> SaveOrderingAsync([FromBody] CalculationReorderRequest request)
    {
        // With [ApiController], the request is bound from the JSON body. Its Calculations list is
        // mapped to domain CalculationOrder items and saved as one set, and the response carries
        // no body.
        await _calculationManager.SaveOrderingAsync(_mapper.Map<IEnumerable<CalculationOrder>>(request.Calculations)).ConfigureAwait(false);

        return Ok();
    }

    [HttpPost("recalculate")]
    [RoleAuthorize(Role.GlobalAdmin)]
    public async Task<IActionResult> RecalculateAsync([FromBody] CalculationRecalculateParametersRequest request)
    {
        // Principalities are read before mapping, and the same instance goes to the manager
        // together with the mapped parameters.
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        CalculationRecalculateParameters parameters = _mapper.Map<CalculationRecalculateParameters>(request);

        await _recalculateManager.RecalculateAsync(parameters, userPrincipalities).ConfigureAwait(false);

        return Ok();
    }         
}
