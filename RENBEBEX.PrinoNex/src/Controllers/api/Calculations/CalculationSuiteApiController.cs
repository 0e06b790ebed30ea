/*
 * Provides CRUD, soft-delete listing, restore and name-validation endpoints for calculation
 * suites. Simple lookups that return id/name pairs or a duplicate go straight to the suite
 * repository, while detailed reads and every write go through the suite manager. Each write first
 * takes the current user's principalities from the factory. Where there is a body, it maps the
 * request model to a domain CalculationSuite with IMapper before calling the manager.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Calculations;

/// <summary>
/// Both class-level attributes cover every action, and several actions add
/// RoleAuthorize(Role.Editor) on top of them.
/// </summary>
[ApiController]
[Route("api/{databaseId:int}/calculationsuites")]
[RoleAuthorize(Role.GlobalAdmin)]
[FeatureAuthorize(FeatureCode.EditCalculations)]
public class CalculationSuiteApiController : ControllerBase
{
    private readonly ICalculationSuiteRepository _calculationSuiteRepository;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly ICalculationSuiteManager _calculationSuiteManager;
    private readonly IMapper _mapper;

    public CalculationSuiteApiController(ICalculationSuiteRepository calculationSuiteRepository, IMapper mapper, IUserPrincipalityFactory userPrincipalityFactory, ICalculationSuiteManager calculationSuiteManager)
    {
        _calculationSuiteRepository = calculationSuiteRepository;
        _mapper = mapper;
        _userPrincipalityFactory = userPrincipalityFactory;
        _calculationSuiteManager = calculationSuiteManager;
    }

    /// <summary>
    /// Returns the repository's id/name pairs as they are, without going through the mapper.
    /// </summary>
    [HttpGet("")]
    public async Task<IActionResult> AllAsync()
    {
        IEnumerable<KeyValuePair<int, string>> model = await _calculationSuiteRepository.GetAllAsync().ConfigureAwait(false);
        return Ok(model);
    }

    [HttpGet("detailed")]
    public async Task<IActionResult> AllDetailedAsync()
    {
        IEnumerable<CalculationSuite> model = await _calculationSuiteManager.GetAllDetailedAsync().ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<CalculationSuiteResponse>>(model));
    }

    [HttpGet("deleted")]
    public async Task<IActionResult> GetDeletedAsync()
    {
        IEnumerable<KeyValuePair<int, string>> model = await _calculationSuiteRepository.GetDeletedAsync().ConfigureAwait(false);
        return Ok(model);
    }

    /// <summary>
    /// The :int constraint keeps literal segments such as "detailed" and "deleted" from matching
    /// this route. For example, GET .../calculationsuites/deleted reaches GetDeletedAsync, while
    /// .../calculationsuites/7 reaches this action with calculationSuiteId 7.
    /// </summary>
    [HttpGet("{calculationSuiteId:int}")]
    public async Task<IActionResult> GetAsync(int calculationSuiteId)
    {
        CalculationSuite model = await _calculationSuiteManager.GetAsync(calculationSuiteId).ConfigureAwait(false);
        return Ok(_mapper.Map<CalculationSuiteResponse>(model));
    }

    [HttpPost("validatename")]
    [RoleAuthorize(Role.Editor)]
    public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
    {
        // A null result means no suite has that name. For a soft-deleted match with ID 12, the
        // response is Exists true, ExistingObjectId 12 and IsDeleted true. With no match, only
        // Exists false is set and the other fields keep their defaults.
        var duplicate = await _calculationSuiteRepository.GetDuplicateByNameAsync(validateObject.Name).ConfigureAwait(false);

        return Ok(
            duplicate == null
                ? new ObjectExistsResponse { Exists = false }
                : new ObjectExistsResponse
                {
                    ExistingObjectId = duplicate.ID,
                    Exists = true,
                    IsDeleted = duplicate.bDeleted
                });
    }

    /// <summary>
    /// No [FromBody] is written, but [ApiController] infers body binding for this complex
    /// parameter. The manager's save result is returned as the response body.
    /// </summary>
    [HttpPost("")]
    [RoleAuthorize(Role.Editor)]
    public async Task<IActionResult> AddAsync(CalculationSuiteRequest calculationSuiteRequest)
    {

        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var model = _mapper.Map<CalculationSuite>(calculationSuiteRequest);

        var saveResult = await _calculationSuiteManager.AddAsync(model, userPrincipalities).ConfigureAwait(false);
        return Ok(saveResult);
    }

    /// <summary>
    /// The route's calculationSuiteId is not a parameter of this action, so only the mapped body
    /// reaches the manager.
    /// </summary>
    [HttpPut("{calculationSuiteId:int}")]
    [RoleAuthorize(Role.Editor)]
    public async Task<IActionResult> UpdateAsync(CalculationSuiteRequest calculationSuiteRequest)
    {

        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var model = _mapper.Map<CalculationSuite>(calculationSuiteRequest);

        await _calculationSuiteManager.UpdateAsync(model, userPrincipalities).ConfigureAwait(false);
        return Ok();
    }

    [HttpDelete("{calculationSuiteId:int}")]
    [RoleAuthorize(Role.Editor)]
    public async Task<IActionResult> DeleteAsync(int calculationSuiteId)
    {

        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        await _calculationSuiteManager.DeleteAsync(calculationSuiteId, userPrincipalities).ConfigureAwait(false);
        return Ok();
    }

    /// <summary>
    /// Restore uses PUT on the id followed by /restore, and it passes only the id and the
    /// principalities to the manager.
    /// </summary>
    [HttpPut("{calculationSuiteId:int}/restore")]
    [RoleAuthorize(Role.Editor)]
    public async Task<IActionResult> RestoreAsync(int calculationSuiteId)
    {

        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        await _calculationSuiteManager.RestoreAsync(calculationSuiteId, userPrincipalities).ConfigureAwait(false);
        return Ok();
    }
}
