/*
 * Serves HTTP endpoints for calculation groups under a route that carries a database id. The
 * single-group read goes through the manager, while the list, deleted, duplicate-name and
 * existence lookups go straight to the repository. Writes map the request to a CalculationGroup
 * and hand it to the manager together with the caller's principalities from the factory.
 * AutoMapper turns domain objects into response models on the way out. The only state is the five
 * injected services, set once in the constructor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Security;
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
/// The class carries only routing and ApiController. Each action adds its own RoleAuthorize and
/// FeatureAuthorize, and ApiController makes the complex request parameters bind from the body.
/// </summary>
[ApiController]
[Route("api/{databaseId:int}/calculationgroup")]
public class CalculationGroupApiController : ControllerBase
{
	private readonly ICalculationGroupManager _calculationGroupManager;
	/// <summary>
	/// Used directly, bypassing the manager, for the list, deleted, duplicate-name and existence
	/// lookups.
	/// </summary>
	private readonly ICalculationGroupRepository _calculationGroupRepository;
	/// <summary>
	/// Supplies audit entries, and is called only after the repository has found the group.
	/// </summary>
	private readonly ICalculationGroupAuditHistoryManager _calculationGroupAuditHistoryManager;
	private readonly IUserPrincipalityFactory _userPrincipalityFactory;
	private readonly IMapper _mapper;

	public CalculationGroupApiController(ICalculationGroupManager calculationGroupManager,
		ICalculationGroupRepository calculationGroupRepository,
		ICalculationGroupAuditHistoryManager calculationGroupAuditHistoryManager,
		IUserPrincipalityFactory userPrincipalityFactory,
		IMapper mapper)
	{
		_calculationGroupManager = calculationGroupManager;
		_calculationGroupRepository = calculationGroupRepository;
		_calculationGroupAuditHistoryManager = calculationGroupAuditHistoryManager;
		_userPrincipalityFactory = userPrincipalityFactory;
		_mapper = mapper;
	}

	#region GET

	[HttpGet("{calculationGroupId:int}")]
	[RoleAuthorize(Role.User)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> GetAsync(int calculationGroupId)
	{
		// This is the only read that goes through the manager rather than the repository.
		var calculationGroup = await _calculationGroupManager.GetAsync(calculationGroupId).ConfigureAwait(false);
		return Ok(_mapper.Map<CalculationGroupResponse>(calculationGroup));
	}

	/// <summary>
	/// Unlike the other reads here, this one has no RoleAuthorize. It lists three feature codes
	/// joined with BooleanCondition.AND.
	/// </summary>
	[HttpGet]
	[FeatureAuthorize(FeatureCode.REGULATIONS, FeatureCode.CHEMICALS, FeatureCode.CALCULATIONS_WIDGET, Condition = BooleanCondition.AND)]
	public async Task<IActionResult> GetAllAsync()
	{
		var calculationGroupList = await _calculationGroupRepository.GetAllAsync().ConfigureAwait(false);
		// This is the same repository call as the detailed endpoint; only the mapping target
		// differs, here EntityNamePairResponse items.
		return Ok(_mapper.Map<IEnumerable<EntityNamePairResponse>>(calculationGroupList));
	}

	[HttpGet("detailed")]
	[RoleAuthorize(Role.User)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> GetAllDetailedAsync()
	{
		var calculationGroupList = await _calculationGroupRepository.GetAllAsync().ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<CalculationGroupResponse>>(calculationGroupList));
	}

	[HttpGet("deleted")]
	[RoleAuthorize(Role.User)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> GetDeletedAsync()
	{
		var deletedCalculationGroupList = await _calculationGroupRepository.GetDeletedAsync().ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<CalculationGroupResponse>>(deletedCalculationGroupList));
	}

	#endregion

	#region POST, PUT, DELETE

	/// <summary>
	/// The calculationGroupId route segment is not bound to any parameter. The manager acts on
	/// whichever group the mapped request identifies.
	/// </summary>
	[HttpPut("{calculationGroupId:int}")]
	[RoleAuthorize(Role.Admin)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> UpdateAsync(CalculationGroupRequest request)
	{
		// Principalities are read before mapping and passed to the manager alongside the entity on
		// every write.
		var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
		var calculationGroup = _mapper.Map<CalculationGroup>(request);
		await _calculationGroupManager.UpdateAsync(calculationGroup, userPrincipality).ConfigureAwait(false);
		return Ok();
	}

	[HttpPost]
	[RoleAuthorize(Role.Admin)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> AddAsync(CalculationGroupRequest request)
	{
		var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
		var calculationGroup = _mapper.Map<CalculationGroup>(request);
		// The id returned by the manager is sent back in a 200 response body.
		var calculationGroupID = await _calculationGroupManager.AddAsync(calculationGroup, userPrincipality).ConfigureAwait(false);
		return Ok(calculationGroupID);
	}

	[HttpDelete("{calculationGroupId:int}")]
	[RoleAuthorize(Role.Admin)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> DeleteAsync(int calculationGroupId)
	{
		// Delete and restore pass only the id and the caller's principalities to the manager.
		var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
		await _calculationGroupManager.DeleteAsync(calculationGroupId, userPrincipality).ConfigureAwait(false);
		return Ok();
	}

	[HttpPut("{calculationGroupId:int}/restore")]
	[RoleAuthorize(Role.Admin)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> RestoreAsync(int calculationGroupId)
	{
		var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
		await _calculationGroupManager.RestoreAsync(calculationGroupId, userPrincipality).ConfigureAwait(false);
		return Ok();
	}

	#endregion

	#region Validation

	[HttpPost("validatename")]
	[RoleAuthorize(Role.Admin)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
	{
		// A null result means no group has this name. Otherwise the response carries the match's
		// ID and its bDeleted flag. For example, a deleted match with ID 7 yields Exists=true,
		// ExistingObjectId=7, IsDeleted=true.
		var duplicateEntity = await _calculationGroupRepository.GetDuplicateByNameAsync(validateObject.Name).ConfigureAwait(false);
		return Ok(
			duplicateEntity == null
				? new ObjectExistsResponse {Exists = false}
				: new ObjectExistsResponse
				{
					ExistingObjectId = duplicateEntity.ID,
					Exists = true,
					IsDeleted = duplicateEntity.bDeleted
				});
	}

	#endregion

	#region History

	[HttpGet("{calculationGroupId:int}/history")]
	[RoleAuthorize(Role.User)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> GetAuditHistoryAsync(int calculationGroupId)
	{
		// This is an existence check: for an unknown id the history manager is never called and
		// the list stays null.
		var calculationGroup = await _calculationGroupRepository.GetAsync(calculationGroupId).ConfigureAwait(false);
		IEnumerable<RENBEBEX.BOL.Domain.Audits.AuditHistory> auditHistoryList = null;
		if (calculationGroup != null)
		{
			auditHistoryList = await _calculationGroupAuditHistoryManager.GetHistoryAsync(calculationGroupId).ConfigureAwait(false);
		}

		// When the group was not found, the null list goes to the mapper, so the body is whatever
		// the mapper's configuration yields for a null collection.
		var auditHistoryResponse = _mapper.Map<IEnumerable<RENBEBEX.PrinoNex.Models.Responses.Objects.AuditHistoryResponse>>(auditHistoryList);
		return Ok(auditHistoryResponse);
	}

	#endregion
}
