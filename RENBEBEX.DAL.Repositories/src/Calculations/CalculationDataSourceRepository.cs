/*
 * Reads, adds and removes the links between a calculation and its data sources, each method being
 * one data-context call wrapped by AsyncHelper.Async.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class CalculationDataSourceRepository : BaseRepository, ICalculationDataSourceRepository
{
    public CalculationDataSourceRepository(Lazy<DataDBContext> context) : base(context)
    {
    }

    /// <summary>
    /// Rows for the calculation are projected to their lSourceId values, so callers get only data
    /// source ids.
    /// </summary>
    public Task<IEnumerable<int>> GetForAsync(int calculationId)
        => AsyncHelper.Async(() => Context.GetDataSourcesForCalculation(calculationId).Select(x => x.lSourceId));

    public Task AddAsync(int calculationId, int dataSourceId)
        => AsyncHelper.Async(() => Context.AddDataSourceForCalculation(calculationId, dataSourceId));

    public Task RemoveAsync(int calculationId, int dataSourceId)
        => AsyncHelper.Async(() => Context.RemoveDataSourceForCalculation(calculationId, dataSourceId));
}
