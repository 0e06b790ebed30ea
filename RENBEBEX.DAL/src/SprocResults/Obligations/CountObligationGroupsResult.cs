/*
 * Holds a single integer GroupCount, which is zero on a fresh instance.
 */
namespace RENBEBEX.DAL.SprocResults.Obligations;
public class CountObligationGroupsResult
{
  public int GroupCount
  {
    get;
    set;
  }
}
