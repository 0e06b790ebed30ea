/*
 * Exposes threshold rules over HTTP under a database-scoped route. Each action turns request
 * models into domain objects with AutoMapper, hands the work to the threshold rule manager or the
 * audit history manager, and maps results back to response models where needed. Actions that
 * change data resolve the caller's principalities first and pass them to the manager, and so does
 * the deleted-rule listing. Access is declared by role, feature and object attributes, and the
 * object checks are keyed on the rule id in the route. The controller holds no state beyond its
 * injected services.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.Thresholds;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Thresholds
{
    /// <summary>
    /// Every route carries an integer databaseId segment that no action takes as a parameter. The
    /// int constraint means a non-numeric segment does not match any action here.
    /// </summary>
    [Route("api/{databaseId:int}/thresholdrules")]
    [ApiController]
    [RoleAuthorize(Role.Administrator)]
    public class ThresholdRuleApiController : ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly IThresholdRuleManager _thresholdRuleManager;
        /// <summary>
        /// Supplies the current caller's principalities, which are passed into every manager call
        /// that changes data.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IThresholdRuleAuditHistoryManager _thresholdRuleAuditHistoryManager;

        public ThresholdRuleApiController(
            IMapper mapper,
            IThresholdRuleManager thresholdRuleManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            IThresholdRuleAuditHistoryManager thresholdRuleAuditHistoryManager)
        {
            _mapper = mapper;
            _thresholdRuleManager = thresholdRuleManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _thresholdRuleAuditHistoryManager = thresholdRuleAuditHistoryManager;
        }

        #region Actions

        /// <summary>
        /// The object check names the route value as a string literal because this action has no
        /// thresholdRuleId parameter to use with nameof.
        /// </summary>
        [HttpPut("{thresholdRuleId:int}")]
        [RoleAuthorize(Role.Employee)]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        [ObjectAuthorize(ObjectType.ThresholdRule, "thresholdRuleId")]
        public async Task<IActionResult> UpdateAsync(SaveThresholdRuleRequest request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Only the request body is mapped, so the authorized route id is copied onto the rule.
            ThresholdRule thresholdRule = _mapper.Map<ThresholdRule>(request);
            // The route constraint guarantees a numeric string, so the conversion cannot fail
            // here. For example, PUT api/3/thresholdrules/17 gives Id 17, replacing whatever id
            // the body mapping produced.
            thresholdRule.Id = Convert.ToInt32(RouteData.Values["thresholdRuleId"]);

            // The integer returned by the manager is sent back unchanged as the response body.
            int result = await _thresholdRuleManager.UpdateAsync(userPrincipalities, thresholdRule).ConfigureAwait(false);

            return Ok(result);
        }

        [HttpPost("")]
        [RoleAuthorize(Role.Employee)]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        public async Task<IActionResult> AddAsync(SaveThresholdRuleRequest request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            ThresholdRule thresholdRule = _mapper.Map<ThresholdRule>(request);

            // The transition and copy rule ids go to the manager as separate arguments alongside
            // the mapped rule, and the manager's integer result becomes the response body.
            int result = await _thresholdRuleManager.AddAsync(userPrincipalities, thresholdRule, request.TransitionRuleId, request.CopyRuleId).ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// Either feature is enough to list rules, and no action-level role is added, so only the
        /// class-level role attribute applies.
        /// </summary>
        [HttpGet("")]
        [FeatureAuthorize(FeatureCode.ThresholdRules, FeatureCode.EquipmentThresholdMapping, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetAllAsync(bool includeThresholdName = false)
        {
            // includeThresholdName comes from the query string and defaults to false. The
            // manager's result is returned as is, without mapping to a response model.
            var thresholdRules = await _thresholdRuleManager.GetAllAsync(includeThresholdName).ConfigureAwait(false);

            return Ok(thresholdRules);
        }

        [HttpGet("{thresholdRuleId:int}")]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        [ObjectAuthorize(ObjectType.ThresholdRule, nameof(thresholdRuleId))]
        public async Task<IActionResult> GetAsync(int thresholdRuleId)
        {
            ThresholdRule thresholdRule = await _thresholdRuleManager.GetAsync(thresholdRuleId).ConfigureAwait(false);

            // Unlike the list action, the single rule is mapped to its response model before it is
            // returned.
            return Ok(_mapper.Map<ThresholdRuleResponse>(thresholdRule));
        }

        [HttpDelete("{thresholdRuleId:int}")]
        [RoleAuthorize(Role.Employee)]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        [ObjectAuthorize(ObjectType.ThresholdRule, nameof(thresholdRuleId))]
        public async Task<IActionResult> DeleteAsync(int thresholdRuleId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            await _thresholdRuleManager.DeleteAsync(userPrincipalities, thresholdRuleId).ConfigureAwait(false);

            return Ok();
        }

        [HttpPut("{thresholdRuleId:int}/restore")]
        [RoleAuthorize(Role.Employee)]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        [ObjectAuthorize(ObjectType.ThresholdRule, nameof(thresholdRuleId))]
        public async Task<IActionResult> RestoreAsync(int thresholdRuleId)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            await _thresholdRuleManager.RestoreAsync(userPrincipalities, thresholdRuleId).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost("validatename")]
        [RoleAuthorize(Role.Employee)]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        public async Task<IActionResult> ValidateExistenceAsync([FromBody] ValidateObjectRequest validateObject)
        {
            ObjectExistsResponse objectExists = new ObjectExistsResponse();
            // The name lookup also finds deleted rules, which the status check below reports
            // separately.
            ThresholdRule thresholdRule = await _thresholdRuleManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);

            // For example, a name held by a deleted rule with id 8 yields Exists true,
            // ExistingObjectId 8 and IsDeleted true. The caller can then tell a restorable rule
            // apart from an active clash.
            if (thresholdRule != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = thresholdRule.Id;
                objectExists.IsDeleted = thresholdRule.Status == StatusState.Deleted;
            }
            else
            {
                // Set explicitly so the response states non-existence rather than relying on the
                // model's default.
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }

        [HttpGet("{thresholdRuleId:int}/history")]
        [RoleAuthorize(Role.Administrator)]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        [ObjectAuthorize(ObjectType.ThresholdRule, nameof(thresholdRuleId))]
        public async Task<IActionResult> GetAuditHistoryAsync(int thresholdRuleId)
        {
            var audits = await _thresholdRuleAuditHistoryManager.GetHistoryAsync(thresholdRuleId).ConfigureAwait(false);
            // The audit entries are mapped as a sequence, so an empty history returns an empty
            // list.
            return Ok(_mapper.Map<IEnumerable<AuditHistoryResponse>>(audits));
        }

        [HttpGet("{thresholdRuleId:int}/table")]
        [RoleAuthorize(Role.Administrator)]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        [ObjectAuthorize(ObjectType.ThresholdRule, nameof(thresholdRuleId))]
        public async Task<IActionResult> GetTableAsync(int thresholdRuleId)
        {
            // The rule's table is loaded through the rule manager and mapped to its response shape
            // below.
            ThresholdTable thresholdTable = await _thresholdRuleManager.GetTableAsync(thresholdRuleId).ConfigureAwait(false);

            return Ok(_mapper.Map<ThresholdTableResponse>(thresholdTable));
        }

        [HttpPut("{thresholdRuleId:int}/table")]
        [RoleAuthorize(Role.Employee)]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        [ObjectAuthorize(ObjectType.ThresholdRule, nameof(thresholdRuleId))]
        public async Task<IActionResult> SaveTableValueAsync(int thresholdRuleId, SaveThresholdTableValueRequest request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            ThresholdTableValue thresholdTableValue = _mapper.Map<ThresholdTableValue>(request);

            // This overload saves one table value. Note the argument order: rule id, value, then
            // principalities, which differs from the other manager calls.
            await _thresholdRuleManager.SaveAsync(thresholdRuleId, thresholdTableValue, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPut("{thresholdRuleId:int}/table/import")]
        [RoleAuthorize(Role.Employee)]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        [ObjectAuthorize(ObjectType.ThresholdRule, nameof(thresholdRuleId))]
        public async Task<IActionResult> SaveTableValuesAsync(int thresholdRuleId, IEnumerable<SaveThresholdTableValueRequest> request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The whole batch is mapped first and then saved in one manager call through the
            // sequence overload of SaveAsync.
            IEnumerable<ThresholdTableValue> newValues = _mapper.Map<IEnumerable<ThresholdTableValue>>(request);

            await _thresholdRuleManager.SaveAsync(thresholdRuleId, newValues, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// The literal segment "deleted" cannot be mistaken for a rule id, because the int
        /// constraint on {thresholdRuleId} rejects it.
        /// </summary>
        [HttpGet("deleted")]
        [FeatureAuthorize(FeatureCode.ThresholdRules)]
        public async Task<IActionResult> GetDeletedAsync()
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Unlike GetAllAsync, this listing passes the caller's principalities to the manager.
            var thesholdRules = await _thresholdRuleManager.GetDeletedAsync(userPrincipalities).ConfigureAwait(false);

            return Ok(thesholdRules);
        }

        #endregion Actions
    }
}
