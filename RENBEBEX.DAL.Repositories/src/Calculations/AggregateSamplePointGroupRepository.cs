using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    /// <summary>
    /// AggregateSamplePointGroupRepository
    /// </summary>
    public class AggregateSamplePointGroupRepository : BaseRepository, IAggregateSamplePointGroupRepository
    {
        #region Constructors        

        /// <summary>
        /// Initializes a new instance of the <see cref="AggregateSamplePointGroupRepository"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public AggregateSamplePointGroupRepository(System.Lazy<DataDBContext> context) : base(context) { }
        #endregion

        #region Methods        

        /// <summary>
        /// Gets the sample point groups for an aggregate as an asynchronous operation.
        /// </summary>
        /// <param name="aggregateId">Aggregate Id.</param>
        /// <returns>
        /// The sample point group identifiers of the aggregate.
        /// </returns>
        public Task<IEnumerable<int>> GetForAsync(int aggregateId)
        {
            // Only the group ids are returned from the context rows.
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetSamplePointGroupsForAggregate(aggregateId);

                return results.Select(x => x.lGroupId);
            });
        }

        /// <summary>
        /// Adds the specified aggregate identifier.
        /// </summary>
        /// <param name="aggregateId">The aggregate identifier.</param>
        /// <param name="samplePointGroupId">The sample point group identifier.</param>
        public Task AddAsync(int aggregateId, int samplePointGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                // Links one sample point group; the context call decides what happens on a
                // duplicate link.
                Context.AddSamplePointGroupForAggregate(aggregateId, samplePointGroupId);
            });
        }

        /// <summary>
        /// Removes a sample point group from an aggregate.
        /// </summary>
        /// <param name="aggregateId">The aggregate id.</param>
        /// <param name="samplePointGroupId">The sample point group identifier.</param>
        public Task RemoveAsync(int aggregateId, int samplePointGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                // Removes only the link; the group itself is not deleted.
                Context.RemoveSamplePointGroupForAggregate(aggregateId, samplePointGroupId);
            });
        }
        #endregion
    }
}
