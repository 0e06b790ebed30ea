/*
 * Exposes HTTP endpoints under api/{databaseId}/obligationconditiontypes to list, check, add,
 * update, delete, restore and name-check obligation condition types. Each action is a thin
 * pass-through. Where the manager needs the caller's principalities, it reads them from
 * IUserPrincipalityFactory, maps between request models and the domain ObligationConditionType
 * with AutoMapper, awaits one IObligationConditionTypeManager call and wraps the result in 200 OK.
 * The class-level role and feature attributes apply to every action, and the four writing actions
 * also carry RoleAuthorize(Role.Create).
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.ViewModels.Obligations;

using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    /// <summary>
    /// The databaseId segment carries an int constraint, so a non-numeric value makes the route
    /// fail to match rather than reach an action.
    /// </summary>
    [Route("api/{databaseId:int}/obligationconditiontypes")]
    [RoleAuthorize(Role.Mp)]
    [FeatureAuthorize([FeatureCode.ObligationConditionTypes])]
    [ApiController]
    public class ObligationConditionTypeApiController(
        IObligationConditionTypeManager obligationConditionTypeManager,
        IObligationConditionTypeRepository obligationConditionTypeRepository,
        IMapper mapper,
        IUserPrincipalityFactory userPrincipalityFactory) : ControllerBase
    {
        private readonly IObligationConditionTypeManager _obligationConditionTypeManager = obligationConditionTypeManager;
        private readonly IObligationConditionTypeRepository _obligationConditionTypeRepository = obligationConditionTypeRepository;
        private readonly IMapper _mapper = mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory = userPrincipalityFactory;

        [HttpGet("")]
        public async Task<IActionResult> GetAsync()
        {
            // Condition types go back as int/string key-value pairs, in whatever shape the
            // AutoMapper profile gives them.
            var obligationConditionTypes = await _obligationConditionTypeManager.GetAsync().ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(obligationConditionTypes));
        }

        [HttpGet("deleted")]
        public async Task<IActionResult> GetDeletedAsync()
        {
            // Deleted types use the same pair shape as live ones, so a client can read both lists
            // the same way.
            var obligationConditionTypes = await _obligationConditionTypeManager.GetDeletedAsync().ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(obligationConditionTypes));
        }

        [HttpGet("{conditionTypeId:int}/islinkedconditions")]
        public async Task<IActionResult> IsLinkedToConditionsAsync(int conditionTypeId)
        {
            // The result is sent as a bare JSON boolean, not wrapped in an object.
            var isLinkedToCondition = await _obligationConditionTypeManager.IsLinkedToConditionsAsync(conditionTypeId).ConfigureAwait(false);

            return Ok(isLinkedToCondition);
        }

        [HttpGet("{conditionTypeId:int}/islinkedbusinessarea")]
        public async Task<IActionResult> IsLinkedToABusinessAreaAsync(int conditionTypeId)
        {
            var isLinkedToBusinessArea = await _obligationConditionTypeManager.IsLinkedToABusinessAreaAsync(conditionTypeId).ConfigureAwait(false);

            return Ok(isLinkedToBusinessArea);
        }

        [HttpDelete("{conditionTypeId:int}")]
        [RoleAuthorize(Role.Create)]
        public async Task<IActionResult> DeleteAsync(int conditionTypeId)
        {
            // Principalities are read before the manager call and passed in, so the delete runs
            // with the current caller's identity.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _obligationConditionTypeManager.DeleteAsync(userPrincipalities, conditionTypeId).ConfigureAwait(false);

            return Ok();
        }

        [HttpPut("{conditionTypeId:int}/restore")]
        [RoleAuthorize(Role.Create)]
        public async Task<IActionResult> RestoreAsync(int conditionTypeId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            await _obligationConditionTypeManager.RestoreAsync(userPrincipalities, conditionTypeId).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost("")]
        [RoleAuthorize(Role.Create)]
        public async Task<IActionResult> AddAsync(ObligationConditionTypeRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The request is mapped to the domain type first, and the id the manager returns for
            // the new type is sent back as the response body.
            var obligationConditionType = _mapper.Map<RENBEBEX.BOL.Domain.Obligations.ObligationConditionType>(request);
            var newObligationConditionTypeId = await _obligationConditionTypeManager.AddAsync(userPrincipalities, obligationConditionType).ConfigureAwait(false);

            return Ok(newObligationConditionTypeId);
        }

        [HttpPut("{conditionTypeId:int}")]
        [RoleAuthorize(Role.Create)]
        public async Task<IActionResult> UpdateAsync([FromBody] ObligationItem obligationItem)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The conditionTypeId segment only has to parse as an int for the route to match. The
            // action binds just the body, and it returns the manager's result as-is.
            var obligationConditionType = _mapper.Map<RENBEBEX.BOL.Domain.Obligations.ObligationConditionType>(obligationItem);
            var newObligationConditionTypeId = await _obligationConditionTypeManager.UpdateAsync(userPrincipalities, obligationConditionType).ConfigureAwait(false);

            return Ok(newObligationConditionTypeId);
        }

        [HttpPost("validatename")]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            var objectExists = new ObjectExistsResponse();
            // A lookup that finds nothing still answers 200 OK, and Exists tells the client the
            // outcome. For example, a deleted type named "A" gives Exists true, its Id and
            // IsDeleted true.
            var existingConditionType = await _obligationConditionTypeManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
            if (existingConditionType != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = existingConditionType.Id;
                // Only StatusState.Deleted sets IsDeleted, and any other status leaves it false.
                objectExists.IsDeleted = existingConditionType.Status == StatusState.Deleted;
            }
            else
            {
                // When no type matches, ExistingObjectId and IsDeleted keep whatever defaults
                // ObjectExistsResponse gives them.
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }
    }
}
