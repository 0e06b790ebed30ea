/*
 * Holds one filter string for an aggregate id; the filter defaults to empty, not null.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class AggregateFilterStringResult
{
    public int lAggregateId { get; set; }
    public string sFilter { get; set; } = string.Empty;
}
