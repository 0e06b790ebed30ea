/*
 * Stores and reads the link between a calculation and its variables through three data-context
 * calls, each wrapped by AsyncHelper.Async so callers get a Task. The repository holds no state of
 * its own, and each method works only on the ids it is given.
 */
using RENBEBEX.BOL.Common;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CalculationVariableRepository : BaseRepository, ICalculationVariableRepository
    {
        public CalculationVariableRepository(Lazy<DataDBContext> context)
            : base(context) { }

        /// <summary>
        /// Returns only the variable ids. The Select is deferred, so the projection runs when the
        /// caller enumerates the result.
        /// </summary>
        public Task<IEnumerable<int>> GetForAsync(int calculationId)
        {
            return AsyncHelper.Async(() =>
                {
                    return Context.GetVariablesForCalculation(calculationId)
                        .Select(x => x.lVariableId);
                });
        }

        public Task AddAsync(int calculationId, int variableId)
        {
            return AsyncHelper.Async(() =>
                {
                    Context.AddVariableForCalculation(calculationId, variableId);
                });
        }

        public Task RemoveAsync(int calculationId, int variableId)
        {
            return AsyncHelper.Async(() =>
                {
                    Context.RemoveVariableForCalculation(calculationId, variableId);
                });
        }
    }
}
