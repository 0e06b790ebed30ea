/*
 * Adds, lists and removes data qualifier ids linked to a threshold rule. Each method passes its
 * arguments directly to one context call.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

namespace RENBEBEX.DAL.Repositories.Thresholds
{
    public class ThresholdRuleDataQualifierRepository : BaseRepository, IThresholdRuleDataQualifierRepository
    {
        public ThresholdRuleDataQualifierRepository(Lazy<DataDBContext> lazyContext)
            : base(lazyContext) { }

        public Task AddAsync(int thresholdId, int dataQualifierId) =>
            AsyncHelper.Async(() =>
            {
                Context.AddThresholdRuleDataQualifier(thresholdId, dataQualifierId);
            });

        /// <summary>
        /// Select is deferred. The lDataQualifierID projection therefore runs when the caller
        /// enumerates the result, not inside the async call.
        /// </summary>
        public Task<IEnumerable<int>> GetForAsync(int thresholdId) =>
            AsyncHelper.Async(() => Context.GetThresholdRuleDataQualifiers(thresholdId).Select(x => x.lDataQualifierID));

        public Task RemoveAsync(int thresholdId, int dataQualifierId) =>
            AsyncHelper.Async(() =>
            {
                Context.RemoveThresholdRuleDataQualifier(thresholdId, dataQualifierId);
            });
    }
}
