/*
 * Keeps the link between a threshold and its data source families. Add and remove each pass one
 * threshold id and one family id to a single context call, and the read reduces the rows to family
 * ids.
 */
namespace RENBEBEX.DAL.Repositories.Thresholds
{
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class ThresholdDataSourceFamilyRepository : BaseRepository, IThresholdDataSourceFamilyRepository
    {
        public ThresholdDataSourceFamilyRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public Task AddAsync(int thresholdId, int dataSourceFamilyId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddThresholdDataSourceFamily(thresholdId, dataSourceFamilyId);
            });
        }

        public Task<IEnumerable<int>> GetForAsync(int thresholdId)
        {
            return AsyncHelper.Async(() =>
            {
                // Only lSourceFamilyID is kept from each row; because Select is deferred, that
                // projection happens when the caller enumerates the sequence.
                return Context.GetThresholdDataSourceFamilies(thresholdId).Select(x => x.lSourceFamilyID);
            });
        }

        public Task RemoveAsync(int thresholdId, int dataSourceFamilyId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveThresholdDataSourceFamily(thresholdId, dataSourceFamilyId);
            });
        }
    }
}
