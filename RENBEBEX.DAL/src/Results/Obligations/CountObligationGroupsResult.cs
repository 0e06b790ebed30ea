/*
 * Holds a single integer count of obligation groups.
 */
namespace RENBEBEX.DAL.Results.Obligations;

public partial class CountObligationGroupsResult
{
    public int GroupCount { get; set; }
}
