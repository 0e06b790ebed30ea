/*
 * Pairs a group id with a long name that is null until set.
 */
namespace RENBEBEX.DAL.Results.SamplePointGroups;

public class SamplePointGroupListResult
{
    public int lGroupId { get; set; }
    public string sLongName { get; set; }
}
