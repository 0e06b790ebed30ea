/*
 * Manages which predefined calculations belong to a calculation suite. Each method is a single
 * data-context call wrapped by AsyncHelper.Async, and links are added or removed one pair at a
 * time.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class CalculationSuitePredefinedCalculationRepository : BaseRepository, ICalculationSuitePredefinedCalculationRepository
{
    public CalculationSuitePredefinedCalculationRepository(Lazy<DataDBContext> context) : base(context)
    {
    }

    /// <summary>
    /// Each row for the suite is reduced to its lCalcId, the predefined calculation's id.
    /// </summary>
    public Task<IEnumerable<int>> GetForAsync(int calculationSuiteId)
        => AsyncHelper.Async(() => Context.GetPredefinedCalculationsForCalculationSuite(calculationSuiteId).Select(x => x.lCalcId));

    public Task AddAsync(int calculationSuiteId, int predefinedCalculationId)
        => AsyncHelper.Async(() => Context.AddPredefinedCalculationForCalculationSuite(calculationSuiteId, predefinedCalculationId));

    public Task RemoveAsync(int calculationSuiteId, int predefinedCalculationId)
        => AsyncHelper.Async(() => Context.RemovePredefinedCalculationForCalculationSuite(calculationSuiteId, predefinedCalculationId));
}
