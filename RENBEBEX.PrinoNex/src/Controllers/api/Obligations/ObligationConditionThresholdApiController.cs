/*
 * Serves one HTTP delete that unlinks a threshold from a condition by removing, one by one through
 * the link repository, the condition's links to that threshold's rules.
 */
namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    using BOL;
    using RENBEBEX.BOL.Domain.Enums.Objects;
    using BOL.Interfaces.Repositories.Data.Obligations;
    using BOL.Interfaces.Repositories.Data.Thresholds;
    using BOL.Interfaces.Managers.Obligations;
    using BOL.Interfaces.Managers.Security;
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;

    [Route("api/{databaseId:int}/obligations/{obligationId:int}/conditions/{conditionId:int}/thresholds")]
    [RoleAuthorize(Role.MONITORING)]
    [FeatureAuthorize(FeatureCode.OBLIGATIONS, FeatureCode.OBLIGATIONCLONING, Condition = BooleanCondition.ANY)]
    [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
    [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId")]
    [ApiController]
    [UnchangedCase]
    public class ObligationConditionThresholdApiController : ControllerBase
    {
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObligationConditionThresholdRuleRepository _obligationConditionThresholdRuleRepository;
        /// <summary>
        /// Supplies the rules for the condition, each carrying the ThresholdId that decides which
        /// links are dropped.
        /// </summary>
        private readonly IThresholdRuleRepository _thresholdRuleRepository;

        public ObligationConditionThresholdApiController(IUserPrincipalityFactory userPrincipalityFactory, IObligationConditionThresholdRuleRepository obligationConditionThresholdRuleRepository, IThresholdRuleRepository thresholdRuleRepository)
        {
            _userPrincipalityFactory = userPrincipalityFactory;
            _obligationConditionThresholdRuleRepository = obligationConditionThresholdRuleRepository;
            _thresholdRuleRepository = thresholdRuleRepository;
        }

        /// <summary>
        /// The path names a threshold, not a rule; the rule ids to unlink are worked out below.
        /// </summary>
        [HttpDelete]
        [Route("{thresholdId:int}")]
        [RoleAuthorize(Role.DESKTOP_ADMINISTRATOR)]
        public async Task<IActionResult> RemoveLink(int conditionId, int thresholdId)
        {
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
            // A threshold is linked through its rules: every rule of this threshold linked to the
            // condition is unlinked. Links of other types stay in place.
            var thresholdRules = await _thresholdRuleRepository.GetByConditionAsync(conditionId).ConfigureAwait(false);
            // E.g. with rules 4 and 9 of threshold 2 and rule 11 of threshold 5, deleting
            // threshold 2 removes rules 4 and 9 and leaves 11. If no rule matches, nothing is
            // removed.
            foreach (var thresholdRule in thresholdRules.Where(x => x.ThresholdId == thresholdId))
            {
                // Each removal is awaited before the next, so if one throws, rules already removed
                // stay removed and the rest stay linked.
                await _obligationConditionThresholdRuleRepository.RemoveAsync(conditionId, thresholdRule.Id).ConfigureAwait(false);
            }
            // true is returned even when no rule matched.
            return Ok(true);
        }
    }
}
