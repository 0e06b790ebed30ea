/*
 * Pairs an aggregate id with its name, which defaults to empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationSuiteAggregateResult
{
    public int lAggregateId { get; set; }
    public string sAggName { get; set; } = string.Empty;
}
