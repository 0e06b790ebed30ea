/*
 * Links a sample point group id to an aggregate id, with the group's long name defaulting to
 * empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class AggregateSamplePointGroupResult
{
    public int lGroupId { get; set; }
    public int lAggregateId { get; set; }
    public string sLongName { get; set; } = string.Empty;
}
