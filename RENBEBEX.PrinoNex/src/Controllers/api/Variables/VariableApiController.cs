/*
 * Serves the variables API for one database: listing variables in several shapes, fetching one,
 * checking a name and unit pair, and adding, updating, archiving, restoring and deleting
 * variables. Reads go either straight to the variable repository or through the variable manager,
 * and most results are mapped by AutoMapper into response models. Write actions first map the
 * request to the domain Variable where needed, then hand it to the manager together with the
 * caller's principalities from the principality factory. Separate managers supply audit history,
 * table-builder rows and the access check applied to associations.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Exceptions;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.TableBuilders;
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Variables;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.TableBuilders;
using RENBEBEX.PrinoNex.Models.Responses.Variables;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Text.Json;

namespace RENBEBEX.PrinoNex.Controllers.api.Variables;
/// <summary>
/// Every route carries databaseId as an integer segment; only GetAssociationsAsync binds it as a
/// parameter, while the other actions need it only for route matching.
/// </summary>
[Route("api/{databaseId:int}/variables")]
[ApiController]
public class VariableApiController(
	IVariableRepository variableRepository,
	IMapper mapper,
	IVariableManager variableManager,
	IUserPrincipalityFactory userPrincipalityFactory,
	IObjectAccessManager objectAccessManager,
	IVariableAuditHistoryManager variableAuditHistoryManager,
	ITableBuilderManager tableBuilderManager) : ControllerBase
{
	private readonly IVariableRepository _variableRepository = variableRepository;
	private readonly IMapper _mapper = mapper;
	private readonly IVariableManager _variableManager = variableManager;
	private readonly IUserPrincipalityFactory _userPrincipalityFactory = userPrincipalityFactory;
	private readonly IObjectAccessManager _objectAccessManager = objectAccessManager;
	private readonly IVariableAuditHistoryManager _variableAuditHistoryManager = variableAuditHistoryManager;
	private readonly ITableBuilderManager _tableBuilderManager = tableBuilderManager;

	[HttpGet("")]
	[ObjectCache(ObjectType = ObjectType.Variable)]
	public async Task<IActionResult> GetAllAsync()
	{
		// This is the same repository call GetDetailedAsync makes; this endpoint maps each
		// variable to an EntityNamePairResponse rather than to the fuller list item.
		var variables = await _variableRepository.GetAllVariablesAsync().ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<EntityNamePairResponse>>(variables));
	}

	[HttpGet("{variableId:int}")]
	public async Task<IActionResult> GetAsync(int variableId)
	{
		var variable = await _variableManager.GetByIdAsync(variableId).ConfigureAwait(false);
		var response = _mapper.Map<VariableResponse>(variable);
		return Ok(response);
	}

	/// <summary>
	/// The archived and deleted listings share the same role, feature and cache attributes and the
	/// same response shape, and differ only in the manager method they call.
	/// </summary>
	[HttpGet("archived")]
	[RoleAuthorize(Role.Administrator)]
	[FeatureAuthorize(FeatureCode.ArchiveObjects)]
	[ObjectCache(ObjectType = ObjectType.Variable)]
	public async Task<IActionResult> GetArchivedAsync()
	{
		var variables = await _variableManager.GetArchivedAsync().ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<VariableListItemResponse>>(variables));
	}

	[HttpGet("deleted")]
	[RoleAuthorize(Role.Administrator)]
	[FeatureAuthorize(FeatureCode.ArchiveObjects)]
	[ObjectCache(ObjectType = ObjectType.Variable)]
	public async Task<IActionResult> GetDeletedAsync()
	{
		var variables = await _variableManager.GetDeletedAsync().ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<VariableListItemResponse>>(variables));
	}

	[HttpGet("insuitesexcludingthoseinothersuites/{suiteIds}/{excludeVariablesInSuiteIds}")]
	[UnchangedCase]
	public async Task<IActionResult> InSuitesExcludingThoseInOtherSuitesAsync(string suiteIds, string excludeVariablesInSuiteIds)
	{
		// Both ID lists arrive as raw route strings and go to the repository unparsed, and the
		// repository's result is returned without AutoMapper mapping.
		var variables = await _variableRepository.InSuitesExcludingThoseInOtherSuitesAsync(suiteIds, excludeVariablesInSuiteIds).ConfigureAwait(false);
		return Ok(variables);
	}

	[HttpGet("insuitesexcludingthoseinothersuites/{suiteIds}")]
	[UnchangedCase]
	public async Task<IActionResult> InSuitesExcludingThoseInOtherSuitesAsync(string suiteIds)
		=> await InSuitesExcludingThoseInOtherSuitesAsync(suiteIds, "").ConfigureAwait(false);

	[HttpDelete("{variableId}")]
	[RoleAuthorize(Role.Editor)]
	[FeatureAuthorize(new FeatureCode[] { FeatureCode.ArchiveObjects, FeatureCode.EditLimits, FeatureCode.EditVariables }, Condition = BooleanCondition.And)]
	public async Task<IActionResult> DeleteAsync(int variableId)
	{
		// The current user's principalities are resolved before the manager call and passed along
		// with the ID; archive, restore, add and update follow the same pattern.
		var principalities = _userPrincipalityFactory.GetPrincipalities();

		await _variableManager.DeleteAsync(variableId, principalities).ConfigureAwait(false);
		return Ok();
	}

	[HttpPut("{variableId:int}/archive")]
	[RoleAuthorize(Role.Editor)]
	[FeatureAuthorize(new FeatureCode[] { FeatureCode.ArchiveObjects, FeatureCode.EditLimits, FeatureCode.EditVariables }, Condition = BooleanCondition.And)]
	public async Task<IActionResult> ArchiveAsync(int variableId)
	{
		var principalities = _userPrincipalityFactory.GetPrincipalities();
		await _variableManager.ArchiveAsync(variableId, principalities).ConfigureAwait(false);
		return Ok();
	}

	[HttpPut("{variableId:int}/restore")]
	[RoleAuthorize(Role.Editor)]
	[FeatureAuthorize(new FeatureCode[] { FeatureCode.ArchiveObjects, FeatureCode.EditLimits, FeatureCode.EditVariables }, Condition = BooleanCondition.And)]
	public async Task<IActionResult> RestoreAsync(int variableId)
	{
		var principalities = _userPrincipalityFactory.GetPrincipalities();
		await _variableManager.RestoreAsync(variableId, principalities).ConfigureAwait(false);
		return Ok();
	}

	[HttpPost("validate")]
	[FeatureAuthorize(new FeatureCode[] { FeatureCode.ArchiveObjects, FeatureCode.EditLimits, FeatureCode.EditVariables }, Condition = BooleanCondition.And)]
	public async Task<IActionResult> ValidateAsync(VariableValidateNameRequest request)
	{
		// The reply is built field by field: Exists is set on both branches, while
		// ExistingObjectId and IsDeleted are set only when a match is found.
		var objectExists = new ObjectExistsResponse();

		// Validate: unique name + unit combination
		var duplicateEntity = await _variableManager.CheckNameWithUnitAsync(request.Name, request.UnitId, request.VariableId).ConfigureAwait(false);
		
		// Name, unit and request.VariableId all go into the check, and any non-null result counts
		// as an existing object.
		if (duplicateEntity != null)
		{
			objectExists.Exists = true;
			objectExists.ExistingObjectId = duplicateEntity.ID;
			// Status IDs 1 and 2 are both reported to the client as IsDeleted; any other status
			// leaves IsDeleted untouched.
			if (duplicateEntity.lStatusID.Value is 1 or 2)
			{
				objectExists.IsDeleted = true;
			}
		}
		else
		{
			objectExists.Exists = false;
		}

		return Ok(objectExists);
	}

	[HttpPost("")]
	[RoleAuthorize(Role.Editor)]
	[FeatureAuthorize(new FeatureCode[] { FeatureCode.ArchiveObjects, FeatureCode.EditLimits, FeatureCode.EditVariables }, Condition = BooleanCondition.And)]
	public async Task<IActionResult> AddAsync([FromBody] SaveVariableRequest variable)
	{
		// UpdateSelections is read straight off the request and passed as a separate argument
		// beside the mapped Variable; here the manager's result is returned to the client, while
		// UpdateAsync returns an empty Ok.
		var mapperVariable = _mapper.Map<RENBEBEX.BOL.Domain.Variables.Variable>(variable);
		var principalities = _userPrincipalityFactory.GetPrincipalities();
		var response = await _variableManager.AddAsync(mapperVariable, principalities, variable.UpdateSelections).ConfigureAwait(false);
		return Ok(response);
	}

	/// <summary>
	/// The {id} segment has no matching parameter, so which variable gets updated depends on the
	/// mapped request body, not on the URL.
	/// </summary>
	[HttpPut("{id}")]
	[RoleAuthorize(Role.Editor)]
	[FeatureAuthorize(new FeatureCode[] { FeatureCode.ArchiveObjects, FeatureCode.EditLimits, FeatureCode.EditVariables }, Condition = BooleanCondition.And)]
	public async Task<IActionResult> UpdateAsync([FromBody] SaveVariableRequest variable)
	{
		var mapperVariable = _mapper.Map<RENBEBEX.BOL.Domain.Variables.Variable>(variable);
		var principalities = _userPrincipalityFactory.GetPrincipalities();
		await _variableManager.UpdateAsync(mapperVariable, principalities, variable.UpdateSelections).ConfigureAwait(false);
		return Ok();
	}

	[HttpGet("{variableId:int}/associations")]
	[RoleAuthorize(Role.ReadOnly)]
	[FeatureAuthorize(new FeatureCode[] { FeatureCode.ArchiveObjects, FeatureCode.EditLimits, FeatureCode.EditVariables }, Condition = BooleanCondition.And)]
	public async Task<IActionResult> GetAssociationsAsync(int variableId, int databaseId)
	{
		// Associations are mapped to AssociatedObjectResponse first, then passed with the user's
		// principalities and the route's databaseId to the access manager; the sequence it returns
		// replaces the mapped one and is what the client receives.
		var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
		var associations = await _variableManager.GetAssociationsAsync(variableId).ConfigureAwait(false);
		var mappedAssociations = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);
		mappedAssociations = await _objectAccessManager.CheckObjectAccessAsync(mappedAssociations, userPrincipalities, databaseId).ConfigureAwait(false);

		return Ok(mappedAssociations);
	}

	[HttpGet("{variableId:int}/history")]
	[RoleAuthorize(Role.ReadOnly)]
	[FeatureAuthorize(new FeatureCode[] { FeatureCode.ArchiveObjects, FeatureCode.EditLimits, FeatureCode.EditVariables }, Condition = BooleanCondition.And)]
	public async Task<IActionResult> GetAuditHistoryAsync(int variableId)
	{
		// Audit entries come from the dedicated history manager rather than the variable manager
		// and are mapped to AuditHistoryResponse.
		var history = await _variableAuditHistoryManager.GetHistoryAsync(variableId).ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<AuditHistoryResponse>>(history));
	}

	[HttpGet("detailed")]
	[ObjectCache(ObjectType = ObjectType.Variable)]
	public async Task<IActionResult> GetDetailedAsync()
	{
		var variables = await _variableRepository.GetAllVariablesAsync().ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<VariableListItemResponse>>(variables));
	}

	/// <summary>
	/// The StatusFilter is taken from the JSON body; the manager applies it together with the
	/// user's principalities, and the results are mapped to name pairs.
	/// </summary>
	[HttpPost("withstatus")]
	public async Task<IActionResult> ForUserWithStatusAsync([FromBody] StatusFilter statusFilter)
	{
		var principalities = _userPrincipalityFactory.GetPrincipalities();
		var variables = await _variableManager.GetForUserWithStatusFilterAsync(statusFilter, principalities).ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<EntityNamePairResponse>>(variables));
	}

	/// <summary>
	/// startRow and maxRows are long route segments passed unchanged to the table builder manager,
	/// so the row window is decided there; the rows it returns are appended to the response's Data
	/// collection.
	/// </summary>
	[HttpGet("{variableId:int}/tablebuilders/{tableId:int}/{startRow:long}/{maxRows:long}")]
	[FeatureAuthorize(FeatureCode.ArchiveObjects)]
	public async Task<IActionResult> GetTableDataAsync(int variableId, int tableId, long startRow, long maxRows)
	{
		var response = new GetDataResponse();

		response.Data.AddRange(await _tableBuilderManager.GetDataAsync(variableId, tableId, startRow, maxRows).ConfigureAwait(false));
		return Ok(response);
	}
}
