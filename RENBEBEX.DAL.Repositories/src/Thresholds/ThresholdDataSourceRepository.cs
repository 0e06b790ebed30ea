/*
 * Keeps the link between a threshold and individual data sources, built like the qualifier and
 * family repositories: one context call per method, with ids in and ids out.
 */
namespace RENBEBEX.DAL.Repositories.Thresholds
{
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class ThresholdDataSourceRepository : BaseRepository, IThresholdDataSourceRepository
    {
        public ThresholdDataSourceRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<IEnumerable<int>> GetForAsync(int thresholdId)
        {
            return AsyncHelper.Async(() =>
            {
                // Returns only lSourceId from each row; the projection is deferred until the
                // caller enumerates, after the wrapped call has already returned.
                return Context.GetThresholdDataSources(thresholdId).Select(x => x.lSourceId);
            });
        }

        public Task AddAsync(int thresholdId, int dataSourceId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddThresholdDataSource(thresholdId, dataSourceId);
            });
        }

        public Task RemoveAsync(int thresholdId, int dataSourceId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveThresholdDataSource(thresholdId, dataSourceId);
            });
        }
    }
}
