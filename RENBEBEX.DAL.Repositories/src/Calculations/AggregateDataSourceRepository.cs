using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    /// <summary>
    /// AggregateDataSourceRepository
    /// </summary>
    public class AggregateDataSourceRepository : BaseRepository, IAggregateDataSourceRepository
    {
        #region Constructors        

        /// <summary>
        /// Initializes a new instance of the <see cref="AggregateDataSourceRepository"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public AggregateDataSourceRepository(System.Lazy<DataDBContext> context) : base(context) { }
        #endregion

        #region Methods        

        /// <summary>
        /// Gets the data sources for an aggregate as an asynchronous operation.
        /// </summary>
        /// <param name="aggregateId">Aggregate Id.</param>
        /// <returns>The data source identifiers of the aggregate.</returns>
        public Task<IEnumerable<int>> GetForAsync(int aggregateId)
        {
            // Only the source ids are returned; other columns of the result are dropped.
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetDataSourcesForAggregate(aggregateId);

                // Deferred projection over the context result, enumerated by the caller after the
                // task completes.
                return results.Select(x => x.lSourceId);
            });
        }

        /// <summary>
        /// Adds a data source to an aggregate.
        /// </summary>
        /// <param name="aggregateId">The aggregate id.</param>
        /// <param name="dataSourceId">The data source id.</param>
        public Task AddAsync(int aggregateId, int dataSourceId)
        {
            // Each call links a single source; callers add several sources one at a time.
            return AsyncHelper.Async(() =>
            {
                Context.AddDataSourceForAggregate(aggregateId, dataSourceId);
            });
        }

        /// <summary>
        /// Removes a data source from an aggregate.
        /// </summary>
        /// <param name="aggregateId">The aggregate id.</param>
        /// <param name="dataSourceId">The data source id.</param>
        public Task RemoveAsync(int aggregateId, int dataSourceId)
        {
            return AsyncHelper.Async(() =>
            {
                // Removes one link only; the aggregate and the data source themselves stay.
                Context.RemoveDataSourceForAggregate(aggregateId, dataSourceId);
            });
        }
        #endregion
    }
}
