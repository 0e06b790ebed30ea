/*
 * Links an aggregate id to a sample type id, with the sample type name defaulting to empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class AggregateSampleTypeResult
{
    public int lAggregateId { get; set; }
    public int lSampleTypeId { get; set; }
    public string sSampleType { get; set; } = string.Empty;
}
