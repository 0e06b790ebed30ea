/*
 * Serves the conditions of one obligation under
 * api/{databaseId}/obligations/{obligationId}/conditions: listing, reading one, adding, updating,
 * reordering, deleting, archiving, audit history and setting compliance. Every action is subject
 * to the class-level role attribute, a feature attribute that lists Obligations and Obligations2
 * with an Or condition, and an object check on obligationId. Actions that address one condition
 * add ObjectAuthorize on that condition's id, and writing actions add RoleAuthorize(Role.Create).
 * Writes read the caller's principalities and map the request to the domain ObligationCondition
 * before calling IObligationConditionManager. When the request carries user-defined values, they
 * are saved afterwards against the condition id through IUserDefinedValueSaveManager.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Obligations;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Requests.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;

using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    [Route("api/{databaseId:int}/obligations/{obligationId:int}/conditions")]
    [ApiController]
    [RoleAuthorize(Role.Mp)]
    [FeatureAuthorize([FeatureCode.Obligations, FeatureCode.Obligations2], Condition = BooleanCondition.Or)]
    [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
    public class ObligationConditionsApiController(
        IObligationConditionManager obligationConditionManager,
        IMapper mapper,
        IObligationRepository obligationRepository,
        IUserPrincipalityFactory userPrincipalityFactory,
        IUserDefinedValueSaveManager userDefinedValueSaveManager,
        IObligationConditionAuditHistoryManager obligationConditionAuditHistoryManager,
        IObjectAccessRepository objectAccessRepository) : ControllerBase
    {
        private readonly IMapper _mapper = mapper;
        private readonly IObligationConditionManager _obligationConditionManager = obligationConditionManager;
        private readonly IObligationRepository _obligationRepository = obligationRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory = userPrincipalityFactory;
        private readonly IUserDefinedValueSaveManager _userDefinedValueSaveManager = userDefinedValueSaveManager;
        private readonly IObligationConditionAuditHistoryManager _obligationConditionAuditHistoryManager = obligationConditionAuditHistoryManager;
        private readonly IObjectAccessRepository _objectAccessRepository = objectAccessRepository;

        [HttpGet("")]
        public async Task<IActionResult> GetAsync(int databaseId, int obligationId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The obligation is loaded once both to test that it exists and to supply the name
            // copied onto every condition.
            var obligation = await _obligationRepository.GetObligationAsync(obligationId).ConfigureAwait(false);

            // A missing obligation still answers 200 OK with an empty list rather than an error
            // status.
            if (obligation == null)
            {
                return Ok(new List<ObligationConditionResponse>());
            }

            var conditions = await _obligationConditionManager.GetByObligationIdAsync(obligationId).ConfigureAwait(false);
            var conditionResponse = _mapper.Map<IEnumerable<ObligationConditionResponse>>(conditions);

            foreach (var condition in conditionResponse)
            {
                condition.ObligationName = obligation.Name;

                // This mapping matches the one in the condition-type controller. For example,
                // IsCompliant false with IsSignificant true gives NonCompliant, while false with
                // IsSignificant false gives NonCompliantButNotSignificant. Both copies must change
                // together to keep the two endpoints consistent.
                if (!condition.IsCompliant.HasValue)
                {
                    condition.ObligationComplianceStatus = null;
                }
                else if (condition.IsCompliant.Value)
                {
                    condition.ObligationComplianceStatus = (int)ObligationComplianceStatus.Compliant;
                }
                else if (!condition.IsSignificant)
                {
                    condition.ObligationComplianceStatus = (int)ObligationComplianceStatus.NonCompliantButNotSignificant;
                }
                else
                {
                    condition.ObligationComplianceStatus = (int)ObligationComplianceStatus.NonCompliant;
                }

                // Access flags are filled only when the condition references a dashboard or
                // selection, and otherwise they keep their mapped defaults.
                if (condition.DashboardId.HasValue)
                {
                    condition.DashboardAccess = _obligationConditionManager.GetDashboardAccess(userPrincipalities, condition.DashboardId.Value);
                }

                // Selection access is an awaited permission check per condition, so conditions
                // with selections add one round trip each.
                if (condition.SelectionId.HasValue)
                {
                    condition.SelectionAccess = await _objectAccessRepository.CheckPermissionAsync(userPrincipalities, ObjectType.Selection, condition.SelectionId.Value).ConfigureAwait(false);
                }
            }

            return Ok(conditionResponse);
        }

        [HttpPost("")]
        [RoleAuthorize(Role.Create)]
        [UnchangedCase]
        public async Task<IActionResult> AddAsync(ObligationConditionRequest obligationConditionRequest)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var obligationCondition = _mapper.Map<RENBEBEX.BOL.Domain.Obligations.ObligationCondition>(obligationConditionRequest);
            // The condition must be created first because the user-defined values below are saved
            // against the id it returns.
            var conditionId = await _obligationConditionManager.AddAsync(obligationCondition, userPrincipalities).ConfigureAwait(false);

            // Null skips the save, but an empty collection still calls it. If that save throws,
            // the error reaches the client even though the condition was already added.
            if (obligationConditionRequest.UserDefinedValues != null)
            {
                await _userDefinedValueSaveManager.UpdateAsync(conditionId, obligationConditionRequest.UserDefinedValues).ConfigureAwait(false);
            }

            return Ok(conditionId);
        }

        [HttpPost("reorder")]
        [RoleAuthorize(Role.Create)]
        public async Task<IActionResult> ReorderConditionsAsync([FromBody] IEnumerable<ReorderObligationConditionRequest> request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Each request item becomes an (Id, Order) pair, for example {Id = 7, Order = 2} gives
            // (7, 2). The Select is lazy and is enumerated by the manager.
            await _obligationConditionManager.ReorderAsync(userPrincipalities, request.Select(x => new KeyValuePair<int, int>(x.Id, x.Order))).ConfigureAwait(false);

            // The reply is always true once the awaited reorder returns, and failures surface only
            // as exceptions.
            return Ok(true);
        }

        [HttpGet]
        [Route("{obligationConditionId:int}")]
        [ObjectAuthorize(ObjectType.ObligationCondition, "obligationConditionId")]
        public async Task<IActionResult> GetConditionAsync(int obligationConditionId)
        {
            // Access to this condition is checked by its own ObjectAuthorize in addition to the
            // obligation check on the class.
            var condition = await _obligationConditionManager.GetAsync(obligationConditionId).ConfigureAwait(false);
            return Ok(_mapper.Map<ObligationConditionResponse>(condition));
        }

        [HttpPut]
        [Route("{id:int}")]
        [RoleAuthorize(Role.Create)]
        [ObjectAuthorize(ObjectType.ObligationCondition, "id")]
        [UnchangedCase]
        public async Task<IActionResult> UpdateAsync(int id, ObligationConditionRequest obligationConditionRequest)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The route id is used for the permission check, the update and the user-defined values.
            var obligationCondition = _mapper.Map<RENBEBEX.BOL.Domain.Obligations.ObligationCondition>(obligationConditionRequest);
            // This overwrites any Id the mapping set. With body id 5 and route id 9, the object
            // handed to the manager carries 9.
            obligationCondition.Id = id;
            await _obligationConditionManager.UpdateAsync(obligationCondition, userPrincipalities).ConfigureAwait(false);

            if (obligationConditionRequest.UserDefinedValues != null)
            {
                await _userDefinedValueSaveManager.UpdateAsync(id, obligationConditionRequest.UserDefinedValues).ConfigureAwait(false);
            }

            // The value returned is the route id assigned above.
            return Ok(obligationCondition.Id);
        }

        [HttpDelete("{id:int}")]
        [RoleAuthorize(Role.Create)]
        [ObjectAuthorize(ObjectType.ObligationCondition, "id")]
        [UnchangedCase]
        public async Task<IActionResult> DeleteAsync(int id)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Delete and archive both echo the route id back once the manager call completes.
            await _obligationConditionManager.DeleteAsync(userPrincipalities, id).ConfigureAwait(false);
            return Ok(id);
        }

        [HttpDelete("archive/{id:int}")]
        [RoleAuthorize(Role.Create)]
        [ObjectAuthorize(ObjectType.ObligationCondition, "id")]
        [UnchangedCase]
        public async Task<IActionResult> ArchiveAsync(int id)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _obligationConditionManager.ArchiveAsync(userPrincipalities, id).ConfigureAwait(false);
            return Ok(id);
        }

        [HttpGet("{id:int}/history")]
        [ObjectAuthorize(ObjectType.ObligationCondition, "id")]
        public async Task<IActionResult> GetAuditHistoryAsync(int id)
        {
            // The audit entries for the condition are mapped to the shared AuditHistoryResponse
            // model.
            var audits = await _obligationConditionAuditHistoryManager.GetHistoryAsync(id).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<Models.Responses.Objects.AuditHistoryResponse>>(audits));
        }

        [HttpPut]
        [Route("{conditionId:int}/updatecompliance")]
        [RoleAuthorize(Role.Create)]
        [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId")]
        [UnchangedCase]
        public async Task<IActionResult> UpdateComplianceStatusAsync(int conditionId, [FromBody] bool? complianceStatus)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _obligationConditionManager.UpdateCompliantAsync(userPrincipalities, conditionId, complianceStatus).ConfigureAwait(false);
            return Ok(true);
        }
    }
}
