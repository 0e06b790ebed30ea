/*
 * Serves endpoints for general calculations: read, add, update, soft delete and restore, name and
 * formula validation, lists of active or deleted items, audit history, and lookups of the
 * calculations rooted in or feeding a datapoint. Single-calculation reads and writes go through
 * the general calculation manager. IMapper converts domain models to and from request/response
 * models, and each write carries the current user's principalities. The datapoint lookups, and the
 * calculation load that comes before the audit query, use the calculation repository directly.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Data;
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
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Calculations;

/// <summary>
/// Authorization attributes are set per action here rather than on the class, and some actions
/// accept any of several feature codes through Condition = BooleanCondition.Or. The two datapoint
/// lookups carry none.
/// </summary>
[ApiController]
[Route("api/{databaseId:int}/calculations")]
public class GeneralCalculationApiController : ControllerBase
{
    private readonly IGeneralCalculationManager _generalCalculationManager;
    private readonly ICalculationAuditHistoryManager _calculationAuditHistoryManager;
    private readonly ICalculationRepository _calculationRepository;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IMapper _mapper;

    public GeneralCalculationApiController(IGeneralCalculationManager generalCalculationManager, ICalculationAuditHistoryManager calculationAuditHistoryManager, ICalculationRepository calculationRepository, IUserPrincipalityFactory userPrincipalityFactory, IMapper mapper)
    {
        _generalCalculationManager = generalCalculationManager;
        _calculationAuditHistoryManager = calculationAuditHistoryManager;
        _calculationRepository = calculationRepository;
        _userPrincipalityFactory = userPrincipalityFactory;
        _mapper = mapper;
    }

    [HttpGet("{calculationId:int}")]
    [RoleAuthorize(Role.GlobalAdmin)]
    [FeatureAuthorize(FeatureCode.EditCalculations)]
    public async Task<IActionResult> GetAsync(int calculationId)
    {
        Calculation model = await _generalCalculationManager.GetAsync(calculationId).ConfigureAwait(false);
        return Ok(_mapper.Map<CalculationResponse>(model));
    }

    /// <summary>
    /// The route's calculationId is not bound here. The manager receives only the calculation
    /// mapped from the body, which [ApiController] binds without an explicit [FromBody].
    /// </summary>
    [HttpPut("{calculationId:int}")]
    [RoleAuthorize(Role.Editor)]
    [FeatureAuthorize(FeatureCode.EditCalculations)]
    public async Task<IActionResult> UpdateAsync(CalculationRequest calculationRequest)
    {

        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var model = _mapper.Map<Calculation>(calculationRequest);

        await _generalCalculationManager.UpdateAsync(model, userPrincipalities).ConfigureAwait(false);

        return Ok();
    }

    [HttpPost("")]
    [RoleAuthorize(Role.Editor)]
    [FeatureAuthorize(FeatureCode.EditCalculations)]
    public async Task<IActionResult> AddAsync(CalculationRequest calculationRequest)
    {

        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var model = _mapper.Map<Calculation>(calculationRequest);

        // The manager's integer result is returned to the caller as the response body.
        int saveResult = await _generalCalculationManager.AddAsync(model, userPrincipalities).ConfigureAwait(false);

        return Ok(saveResult);
    }

    /// <summary>
    /// Because of the Or condition, any one of the three listed feature codes satisfies the feature
    /// check. The id/name pairs are returned without mapping.
    /// </summary>
    [HttpGet("")]
    [RoleAuthorize(Role.GlobalAdmin)]
    [FeatureAuthorize(FeatureCode.EditLinkingRules, FeatureCode.EditCalculations, FeatureCode.EditDimensions, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> AllAsync()
    {
        IEnumerable<KeyValuePair<int, string>> model = await _generalCalculationManager.GetAllAsync().ConfigureAwait(false);
        return Ok(model);
    }

    [HttpGet("deleted")]
    [RoleAuthorize(Role.GlobalAdmin)]
    [FeatureAuthorize(FeatureCode.EditCalculations)]
    public async Task<IActionResult> GetDeletedAsync()
    {
        IEnumerable<CalculationListItem> model = await _generalCalculationManager.GetDeletedAsync().ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<CalculationListItemResponse>>(model));
    }

    [HttpDelete("{calculationId:int}")]
    [RoleAuthorize(Role.Editor)]
    [FeatureAuthorize(FeatureCode.EditLinkingRules, FeatureCode.EditCalculations, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> DeleteAsync(int calculationId)
    {
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        await _generalCalculationManager.DeleteAsync(calculationId, userPrincipalities).ConfigureAwait(false);

        return Ok();
    }

    /// <summary>
    /// Both datapoint routes have two segments, so they do not collide with the one-segment
    /// {calculationId:int} routes. The id here is a datapoint id, not a calculation id.
    /// </summary>
    [HttpGet("{dataId:int}/roots")]
    public async Task<IActionResult> GetRootsOfDatapointAsync(int dataId)
    {
        IEnumerable<CalculationRoot> model = await _calculationRepository.GetCalculationRootsByDatapointIdAsync(dataId).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<CalculationRootResponse>>(model));
    }

    [HttpGet("{dataId:int}/children")]
    public async Task<IActionResult> GetChildrenOfDatapointAsync(int dataId)
    {
        IEnumerable<CalculationChild> model = await _calculationRepository.GetCalculationChildrenByDatapointIdAsync(dataId).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<CalculationChildResponse>>(model));
    }

    /// <summary>
    /// excludeInactive is a simple type, so it comes from the query string and defaults to false;
    /// for example, .../calculations/detailed?excludeInactive=true passes true to the manager. The
    /// :int constraint on the id routes lets the literal "detailed" reach this action.
    /// </summary>
    [HttpGet("detailed")]
    [RoleAuthorize(Role.DatasheetCreator)]
    [FeatureAuthorize(FeatureCode.EditDimensions, FeatureCode.DataPage, FeatureCode.EditCalculations, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> GetActiveAsync(bool excludeInactive = false)
    {
        IEnumerable<CalculationListItem> model = await _generalCalculationManager.GetActiveAsync(excludeInactive).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<CalculationListItemResponse>>(model));
    }

    /// <summary>
    /// Here the id follows the restore segment, as in PUT .../calculations/restore/5, whereas the
    /// suite controller puts the id first.
    /// </summary>
    [HttpPut("restore/{calculationId:int}")]
    [RoleAuthorize(Role.Editor)]
    [FeatureAuthorize(FeatureCode.EditLinkingRules, FeatureCode.EditCalculations, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> RestoreAsync(int calculationId)
    {

        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        await _generalCalculationManager.RestoreAsync(calculationId, userPrincipalities).ConfigureAwait(false);

        return Ok();
    }

    [HttpPost("validatename")]
    [RoleAuthorize(Role.Editor)]
    [FeatureAuthorize(FeatureCode.EditCalculations)]
    public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
    {
        // The duplicate is looked up through the manager rather than the repository. A null result
        // yields only Exists false, while a match reports its ID and bDeleted flag.
        var duplicate = await _generalCalculationManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);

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

    [HttpPost("validatecalculation")]
    [RoleAuthorize(Role.GlobalAdmin)]
    [FeatureAuthorize(FeatureCode.EditCalculations)]
    public async Task<IActionResult> ValidateCalculationAsync([FromBody] ValidateCalculationRequest request)
    {
        // Only the request's Calculation member is passed to the manager, and the domain
        // ValidateCalculationResult is mapped into the response model.
        ValidateCalculationResult validateCalculationResult = await _generalCalculationManager.ValidateCalculationAsync(request.Calculation).ConfigureAwait(false);

        return Ok(_mapper.Map<ValidateCalculationResponse>(validateCalculationResult));
    }

    [HttpGet("{calculationId:int}/history")]
    [RoleAuthorize(Role.GlobalAdmin)]
    [FeatureAuthorize(FeatureCode.EditCalculations)]
    public async Task<IActionResult> GetAuditHistoryAsync(int calculationId)
    {
        // The calculation is loaded first because the history query needs its CalcType. For an id
        // that does not exist, the history lookup is skipped and auditHistories stays null when it
        // is handed to the mapper.
        var calculation = await _calculationRepository.GetAsync(calculationId).ConfigureAwait(false);

        IEnumerable<BOL.Domain.Audits.AuditHistory> auditHistories = null;
        
        if (calculation != null)
        {
            auditHistories = await _calculationAuditHistoryManager.GetHistoryAsync(calculationId, calculation.CalcType).ConfigureAwait(false);
        }
        
        var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistories);
        
        return Ok(response);
    }

}
