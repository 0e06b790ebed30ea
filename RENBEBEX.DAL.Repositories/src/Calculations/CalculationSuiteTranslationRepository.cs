/*
 * Manages the translation links of a calculation suite, with one data-context call per method
 * wrapped by AsyncHelper.Async.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class CalculationSuiteTranslationRepository : BaseRepository, ICalculationSuiteTranslationRepository
{
    public CalculationSuiteTranslationRepository(Lazy<DataDBContext> context) : base(context)
    {
    }

    /// <summary>
    /// Reads the suite's translations and keeps only each row's lTranslationId.
    /// </summary>
    public Task<IEnumerable<int>> GetForAsync(int calculationSuiteId)
        => AsyncHelper.Async(() => Context.GetTranslationsForCalculationSuite(calculationSuiteId).Select(x => x.lTranslationId));

    /// <summary>
    /// Adding and removing go through the translation grid calls, keyed by the same pair of suite
    /// and translation ids.
    /// </summary>
    public Task AddAsync(int calculationSuiteId, int translationId)
        => AsyncHelper.Async(() => Context.AddTranslationGridForCalculationSuite(calculationSuiteId, translationId));

    public Task RemoveAsync(int calculationSuiteId, int translationId)
        => AsyncHelper.Async(() => Context.RemoveTranslationGridForCalculationSuite(calculationSuiteId, translationId));
}
