/*
 * Pairs a translation id with a name that defaults to empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationSuiteTranslationResult
{
    public int lTranslationId { get; set; }
    public string sName { get; set; } = string.Empty;
}
