/*
 * Manages which calculation groups belong to a calculation suite. It lists the linked group ids
 * and adds or removes one link per call, each through one data-context call wrapped by
 * AsyncHelper.Async.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class CalculationSuiteCalculationGroupRepository : BaseRepository, ICalculationSuiteCalculationGroupRepository
{
    public CalculationSuiteCalculationGroupRepository(Lazy<DataDBContext> context) : base(context)
    {
    }

    /// <summary>
    /// Rows are reduced to lCalcGroupID, so callers receive group ids only.
    /// </summary>
    public Task<IEnumerable<int>> GetForAsync(int calculationSuiteId)
        => AsyncHelper.Async(() => Context.GetCalculationGroupsForCalculationSuite(calculationSuiteId).Select(x => x.lCalcGroupID));

    public Task AddAsync(int calculationSuiteId, int calculationGroupId)
        => AsyncHelper.Async(() => Context.AddCalculationGroupForCalculationSuite(calculationSuiteId, calculationGroupId));

    public Task RemoveAsync(int calculationSuiteId, int calculationGroupId)
        => AsyncHelper.Async(() => Context.RemoveCalculationGroupForCalculationSuite(calculationSuiteId, calculationGroupId));
}
