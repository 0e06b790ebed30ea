/*
 * Serves read, create, update, name-check and audit-history endpoints for constants through the
 * constant manager and the constant audit history manager, with no repository. The class-level
 * attributes put every action behind the REGULATIONS feature and Role.User, and the write and
 * validation actions add Role.Admin. Writes map the request into a Constant and pass it to the
 * manager with the caller's principalities from the factory. Reads map domain results into
 * ConstantResponse or AuditHistoryResponse models.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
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

namespace RENBEBEX.PrinoNex.Controllers.api.Calculations;

[ApiController]
[Route("api/{databaseId:int}/constants")]
[FeatureAuthorize(FeatureCode.REGULATIONS)]
[RoleAuthorize(Role.User)]
public class ConstantApiController : ControllerBase
{
	private readonly IConstantManager _constantManager;
	private readonly IConstantAuditHistoryManager _constantAuditHistoryManager;
	private readonly IUserPrincipalityFactory _userPrincipalityFactory;
	private readonly IMapper _mapper;

	public ConstantApiController(
		IConstantManager constantManager,
		IConstantAuditHistoryManager constantAuditHistoryManager,
		IUserPrincipalityFactory userPrincipalityFactory,
		IMapper mapper)
	{
		_constantManager = constantManager;
		_constantAuditHistoryManager = constantAuditHistoryManager;
		_userPrincipalityFactory = userPrincipalityFactory;
		_mapper = mapper;
	}

	#region GET

	/// <summary>
	/// This action has only the class-level feature and role attributes.
	/// </summary>
	[HttpGet]
	public async Task<IActionResult> GetAllAsync()
	{
		var constantList = await _constantManager.GetAllAsync().ConfigureAwait(false);
		return Ok(_mapper.Map<IEnumerable<ConstantResponse>>(constantList));
	}

	[HttpGet("{constantId:int}")]
	public async Task<IActionResult> GetAsync(int constantId)
	{
		var constant = await _constantManager.GetAsync(constantId).ConfigureAwait(false);
		return Ok(_mapper.Map<ConstantResponse>(constant));
	}

	#endregion

	#region POST, PUT

	[HttpPost]
	[RoleAuthorize(Role.Admin)]
	public async Task<IActionResult> AddAsync(ConstantRequest request)
	{
		var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
		var constant = _mapper.Map<Constant>(request);
		var constantID = await _constantManager.AddAsync(constant, userPrincipality).ConfigureAwait(false);
		return Ok(constantID);
	}

	/// <summary>
	/// The constantId route segment is not bound to a parameter. The constant to update is whatever
	/// the mapped request identifies.
	/// </summary>
	[HttpPut("{constantId:int}")]
	[RoleAuthorize(Role.Admin)]
	public async Task<IActionResult> UpdateAsync(ConstantRequest request)
	{
		var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
		var constant = _mapper.Map<Constant>(request);
		await _constantManager.UpdateAsync(constant, userPrincipality).ConfigureAwait(false);
		return Ok();
	}

	#endregion

	#region Validation

	[HttpPost("validatename")]
	[RoleAuthorize(Role.Admin)]
	public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest request)
	{
		// Unlike the other name checks, this goes through the manager's GetByNameAsync and reads
		// the match's Id.
		var duplicateEntity = await _constantManager.GetByNameAsync(request.Name).ConfigureAwait(false);
		// IsDeleted is fixed to false, so this endpoint never reports a matching constant as
		// deleted.
		return Ok(
			duplicateEntity == null
				? new ObjectExistsResponse {Exists = false}
				: new ObjectExistsResponse
				{
					ExistingObjectId = duplicateEntity.Id,
					Exists = true,
					IsDeleted = false
				});
	}

	#endregion

	#region History

	/// <summary>
	/// This repeats the Role.User already set on the class.
	/// </summary>
	[HttpGet("{constantId:int}/history")]
	[RoleAuthorize(Role.User)]
	public async Task<IActionResult> GetAuditHistoryAsync(int constantId)
	{
		// No existence check comes first, so an unknown id goes straight to the history manager
		// and its result is mapped as is.
		var auditHistoryList = await _constantAuditHistoryManager.GetHistoryAsync(constantId).ConfigureAwait(false);
		var auditHistoryResponse = _mapper.Map<IEnumerable<RENBEBEX.PrinoNex.Models.Responses.Objects.AuditHistoryResponse>>(auditHistoryList);
		return Ok(auditHistoryResponse);
	}

	#endregion
}
