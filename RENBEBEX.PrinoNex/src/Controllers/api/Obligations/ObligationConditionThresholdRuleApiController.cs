/*
 * Serves the threshold rules linked to one obligation condition, under a route that carries the
 * database, obligation and condition ids. Before any action runs, the class attributes require the
 * contributor role, either of two feature codes, and object authorization on both the obligation
 * and the condition. The read action groups the condition's threshold rules by threshold and
 * fetches each threshold, building one table row per threshold with its rule names. The write
 * action, which also needs the reviewer role, links each requested rule id to the condition along
 * with the caller's principalities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.Obligation;
using RENBEBEX.PrinoNex.Models.Requests.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    [Route("api/{databaseId:int}/obligations/{obligationId:int}/conditions/{conditionId:int}/thresholdrules")]
    [ApiController]
    [RoleAuthorize(Role.Contributor)]
    [FeatureAuthorize(FeatureCode.PolicyCapture, FeatureCode.ClientObligationModifyPolicy, Condition = BooleanCondition.Or)]
    [ObjectAuthorize(BOL.Domain.Enums.Objects.ObjectType.Obligation, "obligationId")]
    [ObjectAuthorize(BOL.Domain.Enums.Objects.ObjectType.ObligationCondition, "conditionId")]
    [UnchangedCase]
    public class ObligationConditionThresholdRuleApiController : ControllerBase
    {
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObligationConditionThresholdRuleRepository _obligationConditionThresholdRuleRepository;
        private readonly IThresholdRuleRepository _thresholdRuleRepository;
        private readonly IThresholdRepository _thresholdRepository;

        public ObligationConditionThresholdRuleApiController(IUserPrincipalityFactory userPrincipalityFactory, IObligationConditionThresholdRuleRepository obligationConditionThresholdRuleRepository, IThresholdRuleRepository thresholdRuleRepository, IThresholdRepository thresholdRepository)
        {
            _userPrincipalityFactory = userPrincipalityFactory;
            _obligationConditionThresholdRuleRepository = obligationConditionThresholdRuleRepository;
            _thresholdRuleRepository = thresholdRuleRepository;
            _thresholdRepository = thresholdRepository;
        }

        [HttpGet]
        [Route("details")]
        public async Task<IActionResult> GetForDataTableAsync(int conditionId)
        {
            var model = new ObligationConditionThresholdDataTableResponse();
            // Last_page is always 0 and every row goes into one response; nothing here splits the
            // data into pages.
            model.Last_page = 0;
            var thresholdRules = await _thresholdRuleRepository.GetByConditionAsync(conditionId).ConfigureAwait(false);
            model.Data = new List<ObligationConditionThresholdRow>();
            // One row per distinct ThresholdId. For example, rules A and B on threshold 7 and rule
            // C on threshold 9 give two rows: 7 with [A, B] and 9 with [C]. Each group costs one
            // repository lookup, so the number of calls grows with the number of distinct
            // thresholds.
            foreach (var ruleGroup in thresholdRules.GroupBy(x => x.ThresholdId))
            {
                var threshold = await _thresholdRepository.GetByIdAsync(ruleGroup.Key).ConfigureAwait(false);
                // If the repository returns null for a threshold id, that group is dropped and its
                // rules are not shown. A condition with no rules still returns 200 with an empty
                // Data list.
                if (threshold != null)
                {
                    var modelRow = new ObligationConditionThresholdRow();
                    modelRow.Id = threshold.Id;
                    modelRow.Name = threshold.Name;
                    // Rule names keep the order the repository returned them in within the group;
                    // they are not sorted here.
                    modelRow.Rules = ruleGroup.Select(x => x.Name).ToList();
                    model.Data.Add(modelRow);
                }
            }
            return Ok(model);
        }

        [HttpPost]
        [Route("")]
        [RoleAuthorize(Role.Reviewer)]
        public async Task<IActionResult> AddThresholdRules(int conditionId, ObligationConditionThresholdRulesRequest request)
        {
            // Principalities are fetched even when the request is rejected, because the fetch
            // comes before the id check.
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // A null or empty id list returns 400 and makes no repository calls.
            if (request.ThresholdRuleIds != null && request.ThresholdRuleIds.Any())
            {
                foreach (var thresholdRuleId in request.ThresholdRuleIds)
                {
                    // Each rule is linked to the condition on its own (the rule names its threshold);
                    // each save is a separate call with no shared transaction, so a failure
                    // part-way leaves the earlier links saved.
                    await _obligationConditionThresholdRuleRepository.AddAsync(conditionId, thresholdRuleId, principalities).ConfigureAwait(false);
                }
                // Returns true only after every id has been passed to AddAsync. A repeated id in
                // the list is passed again as given, with no de-duplication here.
                return Ok(true);
            }
            return BadRequest();
        }
    }
}
