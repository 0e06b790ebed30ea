/*
 * Pairs an aggregate id with a source id and a name that defaults to empty rather than null.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class AggregateDataSourceResult
{
    public int lAggregateId { get; set; }
    public int lSourceId { get; set; }
    public string sName { get; set; } = string.Empty;
}
