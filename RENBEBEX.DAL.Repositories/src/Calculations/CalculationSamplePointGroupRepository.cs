/*
 * Links sample point groups directly to a calculation, as opposed to a calculation group. Each
 * method forwards either a calculation id or a (calculation, sample point group) pair to one data
 * context call wrapped in AsyncHelper.Async.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CalculationSamplePointGroupRepository : BaseRepository,
        ICalculationSamplePointGroupRepository
    {
        private readonly IMapper _mapper;

        public CalculationSamplePointGroupRepository(System.Lazy<DataDBContext> context, IMapper mapper)
            : base(context)
        {
            _mapper = mapper;
        }

        public System.Threading.Tasks.Task<IEnumerable<int>> GetForAsync(int calculationId)
        {
            // Returns only the lGroupId of each linked row, so callers get ids and not group
            // details.
            return AsyncHelper.Async(() => Context.GetSamplePointGroupsForCalculation(calculationId)
            .Select(x => x.lGroupId));
        }

        public System.Threading.Tasks.Task AddAsync(int calculationId, int samplePointGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                // Arguments go in the same (calculation, sample point group) order that the
                // context methods for add and remove expect.
                Context.AddSamplePointGroupForCalculation(calculationId, samplePointGroupId);
            });
        }

        public System.Threading.Tasks.Task RemoveAsync(int calculationId, int samplePointGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveSamplePointGroupForCalculation(calculationId, samplePointGroupId);
            });
        }
    }
}
