/*
 * Keeps the link between a threshold and its data qualifiers. Add and remove each send one pair of
 * ids to a single context call, and the read returns only the qualifier ids linked to the
 * threshold.
 */
namespace RENBEBEX.DAL.Repositories.Thresholds
{
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class ThresholdDataQualifierRepository : BaseRepository, IThresholdDataQualifierRepository
    {
        public ThresholdDataQualifierRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public Task AddAsync(int thresholdId, int dataQualifierId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddThresholdDataQualifier(thresholdId, dataQualifierId);
            });
        }

        public Task<IEnumerable<int>> GetForAsync(int thresholdId)
        {
            return AsyncHelper.Async(() =>
            {
                // Select is deferred, so the projection to lDataQualifierID runs when the caller
                // enumerates the result, not inside the wrapped call.
                return Context.GetThresholdDataQualifiers(thresholdId).Select(x => x.lDataQualifierID);
            });
        }

        public Task RemoveAsync(int thresholdId, int dataQualifierId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveThresholdDataQualifier(thresholdId, dataQualifierId);
            });
        }
    }
}
