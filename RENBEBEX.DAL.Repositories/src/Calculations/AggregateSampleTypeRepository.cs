/*
 * Maintains the links between aggregates and sample types, each method making one call on the data
 * context wrapped by AsyncHelper.Async.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class AggregateSampleTypeRepository : BaseRepository, IAggregateSampleTypeRepository
{
    public AggregateSampleTypeRepository(Lazy<DataDBContext> context) : base(context)
    {
    }

    /// <summary>
    /// Each row returned for the aggregate is reduced to its sample type id, and the other columns
    /// are dropped.
    /// </summary>
    public Task<IEnumerable<int>> GetForAsync(int aggregateId)
        => AsyncHelper.Async(() => Context.GetSampleTypesForAggregate(aggregateId).Select(x => x.lSampleTypeId));

    public Task AddAsync(int aggregateId, int sampleTypeId)
        => AsyncHelper.Async(() => Context.AddSampleTypeForAggregate(aggregateId, sampleTypeId));

    public Task RemoveAsync(int aggregateId, int sampleTypeId)
        => AsyncHelper.Async(() => Context.RemoveSampleTypeForAggregate(aggregateId, sampleTypeId));
}
