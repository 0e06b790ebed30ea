/*
 * Exposes HTTP endpoints for reading and updating the action attached to one threshold rule,
 * nested under a database and rule ID in the route. The two reads ask the threshold rule manager
 * for the action by rule and variable, one also narrowing by sample point, and map the result to
 * ThresholdActionResponse. The update maps the request to the domain ThresholdAction and hands it
 * to the manager together with the caller's principalities.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Thresholds;
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Thresholds;


/// <summary>
/// These class-level attributes apply to every action below; thresholdRuleId comes from this route
/// prefix, so each action's thresholdRuleId parameter is bound from the URL, and ObjectAuthorize is
/// given that same parameter name.
/// </summary>
[Route("api/{databaseId:int}/thresholdactions/{thresholdRuleId:int}")]
[ObjectAuthorize(ObjectType.ThresholdRule, "thresholdRuleId")]
[RoleAuthorize(BOL.Domain.Enums.Security.Role.Editor)]
[ApiController]
public class ThresholdActionApiController : ControllerBase
{
	private readonly IThresholdRuleManager _thresholdRuleManager;
	private readonly IMapper _mapper;
	private readonly IUserPrincipalityFactory _userPrincipalityFactory;

	public ThresholdActionApiController(
		IThresholdRuleManager thresholdRuleManager,
		IMapper mapper,
		IUserPrincipalityFactory userPrincipalityFactory)
	{
		_thresholdRuleManager = thresholdRuleManager;
		_mapper = mapper;
		_userPrincipalityFactory = userPrincipalityFactory;
	}

	[HttpGet("{samplePointId:int}/{variableId:int}")]
	public async Task<IActionResult> GetAsync(int thresholdRuleId, int samplePointId, int variableId)
	{
		var thresholdRuleAction = await _thresholdRuleManager.GetActionAsync(thresholdRuleId, samplePointId, variableId).ConfigureAwait(false);
		return Ok(_mapper.Map<ThresholdActionResponse>(thresholdRuleAction));
	}

	[HttpGet("{variableId:int}")]
	public async Task<IActionResult> GetAsync(int thresholdRuleId, int variableId)
	{
		var thresholdRuleAction = await _thresholdRuleManager.GetActionAsync(thresholdRuleId, variableId).ConfigureAwait(false);
		return Ok(_mapper.Map<ThresholdActionResponse>(thresholdRuleAction));
	}

	[HttpPut("")]
	public async Task<IActionResult> UpdateAsync(int thresholdRuleId, ThresholdActionRequest request)
	{
		var principalities = _userPrincipalityFactory.GetPrincipalities();
		var thresholdRuleAction = _mapper.Map<BOL.Domain.Thresholds.ThresholdAction>(request);
		// ApplyToColumn is read straight off the request and passed as its own argument, next to
		// the mapped action and the rule ID from the route.
		await _thresholdRuleManager.UpdateAsync(principalities, thresholdRuleId, thresholdRuleAction, request.ApplyToColumn).ConfigureAwait(false);
		return Ok();
	}
}
