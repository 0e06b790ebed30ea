using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    /// <summary>
    /// AggregateFilterStringRepository
    /// </summary>
    public class AggregateFilterStringRepository : BaseRepository, IAggregateFilterStringRepository
    {
        #region Constructors        

        /// <summary>
        /// Initializes a new instance of the <see cref="AggregateFilterStringRepository"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public AggregateFilterStringRepository(System.Lazy<DataDBContext> context) : base(context) { }
        #endregion

        #region Methods        

        /// <summary>
        /// Gets the filters for an Aggregate.
        /// </summary>
        /// <param name="aggregateId">Aggregate Id.</param>
        /// <returns>
        /// The filter strings for an Aggregate.
        /// </returns>
        public Task<IEnumerable<string>> GetForAsync(int aggregateId)
        {
            // Filters are returned as raw strings with no parsing or validation here.
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetFilterStringsForAggregate(aggregateId);

                // Deferred projection; enumeration happens after the task returns.
                return results.Select(x => x.sFilter);
            });
        }

        /// <summary>
        /// Adds a filter string to an aggregate.
        /// </summary>
        /// <param name="aggregateId">The aggregate id.</param>
        /// <param name="filterString">The filter string.</param>
        /// <returns>
        /// A Task.
        /// </returns>
        public Task AddAsync(int aggregateId, string filterString)
        {
            return AsyncHelper.Async(() =>
            {
                // No duplicate check here, so the same filter text may be added more than once.
                Context.AddFilterStringForAggregate(aggregateId, filterString);
            });
        }

        /// <summary>
        /// Removes all filter strings of an aggregate.
        /// </summary>
        /// <param name="aggregateId">The aggregate id.</param>
        /// <returns>
        /// A Task.
        /// </returns>
        public Task RemoveAllAsync(int aggregateId)
        {
            return AsyncHelper.Async(() =>
            {
                // Removes every filter of the aggregate, so replacing filters means calling this
                // before adding the new set.
                Context.RemoveAllFilterStringsForAggregate(aggregateId);
            });
        }
        #endregion
    }
}
