/*
 * Manages which aggregates belong to a calculation suite, with one data-context call per method
 * wrapped by AsyncHelper.Async.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class CalculationSuiteAggregateRepository : BaseRepository, ICalculationSuiteAggregateRepository
{
    public CalculationSuiteAggregateRepository(Lazy<DataDBContext> context) : base(context)
    {
    }

    /// <summary>
    /// Returns only the lAggregateId of each row linked to the suite.
    /// </summary>
    public Task<IEnumerable<int>> GetForAsync(int calculationSuiteId)
        => AsyncHelper.Async(() => Context.GetAggregatesForCalculationSuite(calculationSuiteId).Select(x => x.lAggregateId));

    /// <summary>
    /// Adds a single suite–aggregate link, and RemoveAsync takes the same pair of ids to undo it.
    /// </summary>
    public Task AddAsync(int calculationSuiteId, int aggregateId)
        => AsyncHelper.Async(() => Context.AddAggregateForCalculationSuite(calculationSuiteId, aggregateId));

    public Task RemoveAsync(int calculationSuiteId, int aggregateId)
        => AsyncHelper.Async(() => Context.RemoveAggregateForCalculationSuite(calculationSuiteId, aggregateId));
}
