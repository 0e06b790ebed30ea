/*
 * Adds, lists and removes data source ids linked to a threshold rule. Each operation is one
 * context call keyed by the rule id and the source id.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

namespace RENBEBEX.DAL.Repositories.Thresholds
{
    public class ThresholdRuleDataSourceRepository : BaseRepository, IThresholdRuleDataSourceRepository
    {
        public ThresholdRuleDataSourceRepository(Lazy<DataDBContext> lazyContext)
            : base(lazyContext) { }

        public Task AddAsync(int thresholdRuleId, int dataSourceId) =>
            AsyncHelper.Async(() =>
            {
                Context.AddThresholdRuleDataSource(thresholdRuleId, dataSourceId);
            });

        /// <summary>
        /// Only lSourceId is kept from each row. Because Select is deferred, the projection happens
        /// when the caller enumerates.
        /// </summary>
        public Task<IEnumerable<int>> GetForAsync(int thresholdRuleId) =>
            AsyncHelper.Async(() =>
                Context.GetThresholdRuleDataSources(thresholdRuleId)
                    .Select(x => x.lSourceId));

        public Task RemoveAsync(int thresholdRuleId, int dataSourceId) =>
            AsyncHelper.Async(() =>
            {
                Context.RemoveThresholdRuleDataSource(thresholdRuleId, dataSourceId);
            });
    }
}
