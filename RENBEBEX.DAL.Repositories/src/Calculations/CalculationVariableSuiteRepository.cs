/*
 * Keeps the set of variable suites attached to a calculation. Reads project linked rows to their
 * lSuiteId. Add and remove each pass one (calculation, variable suite) pair to a single data
 * context call wrapped in AsyncHelper.Async.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CalculationVariableSuiteRepository : BaseRepository,
        ICalculationVariableSuiteRepository
    {
        public CalculationVariableSuiteRepository(System.Lazy<DataDBContext> context)
            : base(context)
        {
        }

        public System.Threading.Tasks.Task<IEnumerable<int>> GetForAsync(int calculationId)
        {
            // The only read projects ids by hand, which is why no mapper is injected here.
            return AsyncHelper.Async(() => Context.GetVariableSuitesForCalculation(calculationId)
                .Select(x => x.lSuiteId));
        }

        public System.Threading.Tasks.Task AddAsync(int calculationId, int variableSuiteId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddVariableSuiteForCalculation(calculationId, variableSuiteId);
            });
        }

        public System.Threading.Tasks.Task RemoveAsync(int calculationId, int variableSuiteId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveVariableSuiteForCalculation(calculationId, variableSuiteId);
            });
        }
    }
}
