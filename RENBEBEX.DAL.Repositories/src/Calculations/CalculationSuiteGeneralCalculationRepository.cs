/*
 * Manages which general calculations belong to a calculation suite. It lists the linked ids and
 * adds or removes one suite–calculation pair per call through the data context and
 * AsyncHelper.Async.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class CalculationSuiteGeneralCalculationRepository : BaseRepository, ICalculationSuiteGeneralCalculationRepository
{
    public CalculationSuiteGeneralCalculationRepository(Lazy<DataDBContext> context) : base(context)
    {
    }

    /// <summary>
    /// Projects each row linked to the suite onto its lCalcId and drops the remaining columns.
    /// </summary>
    public Task<IEnumerable<int>> GetForAsync(int calculationSuiteId)
        => AsyncHelper.Async(() => Context.GetGeneralCalculationsForCalculationSuite(calculationSuiteId).Select(x => x.lCalcId));

    public Task AddAsync(int calculationSuiteId, int generalCalculationId)
        => AsyncHelper.Async(() => Context.AddGeneralCalculationForCalculationSuite(calculationSuiteId, generalCalculationId));

    public Task RemoveAsync(int calculationSuiteId, int generalCalculationId)
        => AsyncHelper.Async(() => Context.RemoveGeneralCalculationForCalculationSuite(calculationSuiteId, generalCalculationId));
}
