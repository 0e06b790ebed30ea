/*
 * Maintains which sample points belong to a calculation group. Reads project the linked rows to
 * sample point ids. Writes forward one (group, sample point) pair to the data context inside
 * AsyncHelper.Async.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CalculationGroupSamplePointRepository : BaseRepository,
        ICalculationGroupSamplePointRepository
    {
        private readonly IMapper _mapper;

        public CalculationGroupSamplePointRepository(System.Lazy<DataDBContext> context, IMapper mapper)
            : base(context)
        {
            _mapper = mapper;
        }

        public System.Threading.Tasks.Task<IEnumerable<int>> GetForAsync(int groupId)
        {
            // Returns the lSamplePointID of each row linked to the group.
            return AsyncHelper.Async(() => Context.GetSamplePointsForCalculationGroup(groupId)
                .Select(x => x.lSamplePointID));
        }

        public System.Threading.Tasks.Task AddAsync(int groupId, int samplePointId)
        {
            return AsyncHelper.Async(() =>
            {
                // The context method takes the sample point id first, so the arguments are passed
                // in the reverse of this method's own order; RemoveAsync does the same.
                Context.AddCalculationGroupToSamplePoint(samplePointId, groupId);
            });
        }

        public System.Threading.Tasks.Task RemoveAsync(int groupId, int samplePointId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveCalculationGroupFromSamplePoint(samplePointId, groupId);
            });
        }
    }
}
