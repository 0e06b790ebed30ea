/*
 * Keeps the set of sample types a calculation applies to. Reads return only the lSampleTypeId of
 * each linked row. Add and remove forward one (calculation, sample type) pair to the data context,
 * each inside AsyncHelper.Async.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CalculationSampleTypeRepository : BaseRepository,
        ICalculationSampleTypeRepository
    {
        public CalculationSampleTypeRepository(System.Lazy<DataDBContext> context)
            : base(context)
        {
        }

        public System.Threading.Tasks.Task<IEnumerable<int>> GetForAsync(int calculationId)
        {
            // Rows are projected to ids by hand, so this repository takes no mapper in its
            // constructor.
            return AsyncHelper.Async(() => Context.GetSampleTypesForCalculation(calculationId)
                .Select(x => x.lSampleTypeId));
        }

        public System.Threading.Tasks.Task AddAsync(int calculationId, int sampleTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddSampleTypeForCalculation(calculationId, sampleTypeId);
            });
        }

        public System.Threading.Tasks.Task RemoveAsync(int calculationId, int sampleTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveSampleTypeForCalculation(calculationId, sampleTypeId);
            });
        }
    }
}
