/*
 * Reads and edits the links between a calculation group and sample point groups, one pair of ids
 * at a time. Each method wraps a single call on the data context from the base class in
 * AsyncHelper.Async and returns the resulting task.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CalculationGroupSamplePointGroupRepository : BaseRepository,
        ICalculationGroupSamplePointGroupRepository
    {
        private readonly IMapper _mapper;

        public CalculationGroupSamplePointGroupRepository(System.Lazy<DataDBContext> context, IMapper mapper)
            : base(context)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Only the lGroupId of each linked row is returned, so the caller receives sample point
        /// group ids rather than group records.
        /// </summary>
        public System.Threading.Tasks.Task<IEnumerable<int>> GetForAsync(int groupId)
        {
            return AsyncHelper.Async(() => Context.GetSamplePointGroupsForCalculationGroup(groupId)
                .Select(x => x.lGroupId));
        }

        /// <summary>
        /// Add and remove take the (group, sample point group) pair in the same order as the
        /// context calls they forward to.
        /// </summary>
        public System.Threading.Tasks.Task AddAsync(int groupId, int samplePointGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddSamplePointGroupForCalculationGroup(groupId, samplePointGroupId);
            });
        }

        public System.Threading.Tasks.Task RemoveAsync(int groupId, int samplePointGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveSamplePointGroupForCalculationGroup(groupId, samplePointGroupId);
            });
        }
    }
}
