/*
 * Lists, adds and removes the variables attached to a threshold, using only ids and one
 * DataDBContext call per method, with no mapping and no acting user.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Thresholds
{
    public class ThresholdVariableRepository : BaseRepository, IThresholdVariableRepository
    {
        public ThresholdVariableRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext) { }

        /// <summary>
        /// Only lVariableID is kept from each row, and the Select runs lazily when the caller
        /// enumerates.
        /// </summary>
        public Task<IEnumerable<int>> GetForAsync(int thresholdId) => AsyncHelper.Async(() => Context.GetThresholdVariables(thresholdId).Select(x => x.lVariableID));

        public Task AddAsync(int thresholdId, int variableId) => AsyncHelper.Async(() => Context.AddThresholdVariable(thresholdId, variableId));

        public Task RemoveAsync(int thresholdId, int variableId) => AsyncHelper.Async(() => Context.RemoveThresholdVariable(thresholdId, variableId));
    }
}
