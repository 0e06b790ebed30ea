/*
 * Keeps the links between obligation conditions and threshold rules in the same shape as the
 * scheduled task links: one context call per method, wrapped in AsyncHelper.Async. Only adding a
 * link records who made it, through the user's update id.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;


namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class ObligationConditionThresholdRuleRepository : BaseRepository, IObligationConditionThresholdRuleRepository, IObligationConditionAssociationRepository
    {
        public ObligationConditionThresholdRuleRepository(Lazy<DataDBContext> context) : base(context)
        {
        }

        /// <summary>
        /// Yields the rule ids linked to the condition, not the rules themselves.
        /// </summary>
        public Task<IEnumerable<int>> GetForAsync(int obligationConditionId)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.GetThresholdRulesForObligationCondition(obligationConditionId);
            });
        }

        public Task AddAsync(int obligationConditionId, int thresholdRuleId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddThresholdRuleForObligationCondition(obligationConditionId, thresholdRuleId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task RemoveAsync(int obligationConditionId, int thresholdRuleId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveThresholdRuleForObligationCondition(obligationConditionId, thresholdRuleId);
            });
        }
    }
}
