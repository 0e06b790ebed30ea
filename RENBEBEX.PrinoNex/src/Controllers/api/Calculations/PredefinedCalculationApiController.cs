/*
 * Serves endpoints to list, read, create, update, delete, restore and name-check predefined
 * calculations, all through one manager. The class requires Role.User, most actions add their own
 * FeatureAuthorize, and writes add Role.Admin. Writes map a CalculationRequest to a Calculation
 * and pass it with the caller's principalities from the factory. Most reads map results to
 * response models, but the plain list returns the manager's result without mapping.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Calculations;

[ApiController]
[Route("api/{databaseId:int}/predefinedcalculations")]
[RoleAuthorize(Role.User)]
public class PredefinedCalculationApiController : ControllerBase
{
	/// <summary>
	/// This is the only data service here; every read, write and name lookup goes through it.
	/// </summary>
	private readonly IPredefinedCalculationManager _predefinedCalculationManager;
	private readonly IMapper _mapper;
	private readonly IUserPrincipalityFactory _userPrincipalityFactory;

	public PredefinedCalculationApiController(IPredefinedCalculationManager predefinedCalculationManager,
		IMapper mapper,
		IUserPrincipalityFactory userPrincipalityFactory)
	{
		_predefinedCalculationManager = predefinedCalculationManager;
		_mapper = mapper;
		_userPrincipalityFactory = userPrincipalityFactory;
	}

	#region GET

	/// <summary>
	/// This is the only action here that names both REGULATIONS and CHEMICALS. ApiController binds
	/// excludeInactive from the query string, so a bare GET passes false to the manager.
	/// </summary>
	[HttpGet]
	[FeatureAuthorize(FeatureCode.REGULATIONS, FeatureCode.CHEMICALS, Condition = BooleanCondition.AND)]
	public async Task<IActionResult> GetAllAsync(bool excludeInactive = false)
	{
		var predefinedCalculationList = await _predefinedCalculationManager.GetAllAsync(excludeInactive).ConfigureAwait(false);
		// The result is not passed through AutoMapper, so the body's shape follows whatever type
		// the manager returns.
		return Ok(predefinedCalculationList);
	}

	[HttpGet("detailed")]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> GetAllDetailedAsync()
	{
		// This route lists the results of GetActiveAsync, mapped to CalculationListItemResponse.
		var predefinedCalculationList = await _predefinedCalculationManager.GetActiveAsync().ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<CalculationListItemResponse>>(predefinedCalculationList));
	}

	[HttpGet("deleted")]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> GetDeletedAsync()
	{
		// Deleted entries use the same list-item response shape as the active list.
		var deletedPredefinedCalculationList = await _predefinedCalculationManager.GetDeletedAsync().ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<CalculationListItemResponse>>(deletedPredefinedCalculationList));
	}

	[HttpGet("types")]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> GetTypesAsync()
	{
		// Returns the calculation types mapped to PredefinedCalculationTypeResponse.
		var predefinedCalculationType = await _predefinedCalculationManager.GetTypesAsync().ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<PredefinedCalculationTypeResponse>>(predefinedCalculationType));
	}

	/// <summary>
	/// There is no FeatureAuthorize here, so only the role attributes apply, and this Role.User
	/// repeats the class-level one.
	/// </summary>
	[HttpGet("{calculationId:int}")]
	[RoleAuthorize(Role.User)]
	public async Task<IActionResult> GetAsync(int calculationId)
	{
		var calculation = await _predefinedCalculationManager.GetAsync(calculationId).ConfigureAwait(false);
		return Ok(_mapper.Map<CalculationResponse>(calculation));
	}

	#endregion

	#region POST, PUT, DELETE

	/// <summary>
	/// The calculationId route segment is not bound to a parameter. The calculation to update is
	/// whatever the mapped request identifies.
	/// </summary>
	[HttpPut("{calculationId:int}")]
	[RoleAuthorize(Role.Admin)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> UpdateAsync(CalculationRequest calculationRequest)
	{
		// The same steps as add: read principalities, map the request, then hand both to the
		// manager.
		var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
		var calculation = _mapper.Map<Calculation>(calculationRequest);
		await _predefinedCalculationManager.UpdateAsync(calculation, userPrincipality).ConfigureAwait(false);
		return Ok();
	}

	[HttpPost]
	[RoleAuthorize(Role.Admin)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> AddAsync(CalculationRequest calculationRequest)
	{
		var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
		var calculation = _mapper.Map<Calculation>(calculationRequest);
		var calculationID = await _predefinedCalculationManager.AddAsync(calculation, userPrincipality).ConfigureAwait(false);
		// The new id goes back in a 200 body.
		return Ok(calculationID);
	}

	/// <summary>
	/// Delete and restore also need CALCULATION_DELETE, joined to REGULATIONS with
	/// BooleanCondition.AND. That is a longer feature list than add and update carry.
	/// </summary>
	[HttpDelete("{calculationId:int}")]
	[RoleAuthorize(Role.Admin)]
	[FeatureAuthorize(FeatureCode.CALCULATION_DELETE, FeatureCode.REGULATIONS, Condition = BooleanCondition.AND)]
	public async Task<IActionResult> DeleteAsync(int calculationId)
	{
		var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
		await _predefinedCalculationManager.DeleteAsync(calculationId, userPrincipality).ConfigureAwait(false);
		return Ok();
	}

	/// <summary>
	/// The route puts restore before the id, as in restore/5, while calculation groups use
	/// 5/restore.
	/// </summary>
	[HttpPut("restore/{calculationId:int}")]
	[RoleAuthorize(Role.Admin)]
	[FeatureAuthorize(FeatureCode.CALCULATION_DELETE, FeatureCode.REGULATIONS, Condition = BooleanCondition.AND)]
	public async Task<IActionResult> RestoreAsync(int calculationId)
	{
		var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
		await _predefinedCalculationManager.RestoreAsync(calculationId, userPrincipality).ConfigureAwait(false);
		return Ok();
	}

	#endregion

	#region Validation

	[HttpPost("validatename")]
	[RoleAuthorize(Role.Admin)]
	[FeatureAuthorize(FeatureCode.REGULATIONS)]
	public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
	{
		// A null result gives Exists=false. Otherwise the match's ID and bDeleted flag are
		// returned, so a name held by a deleted calculation reports IsDeleted=true.
		var duplicateEntity = await _predefinedCalculationManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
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
}
