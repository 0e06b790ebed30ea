/*
 * Lists, adds and removes the variable suites attached to a threshold in the same shape as the
 * variable repository: ids only, one DataDBContext call per method, no mapper and no acting user.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Thresholds
{
    public class ThresholdVariableSuiteRepository : BaseRepository, IThresholdVariableSuiteRepository
    {
        public ThresholdVariableSuiteRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext) { }

        /// <summary>
        /// Keeps only lSuiteID from each row; the projection is deferred until the caller
        /// enumerates the result.
        /// </summary>
        public Task<IEnumerable<int>> GetForAsync(int thresholdId) =>
            AsyncHelper.Async(() => Context.GetThresholdVariableSuites(thresholdId).Select(x => x.lSuiteID));

        public Task AddAsync(int thresholdId, int variableSuiteId) =>
            AsyncHelper.Async(() => Context.AddThresholdVariableSuite(thresholdId, variableSuiteId));

        public Task RemoveAsync(int thresholdId, int variableSuiteId) =>
            AsyncHelper.Async(() => Context.RemoveThresholdVariableSuite(thresholdId, variableSuiteId));
    }
}
