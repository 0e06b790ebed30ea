/*
 * Holds one integer group identifier, which is zero on a fresh instance.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionGroupResult
{
  public int lGroupID
  {
    get;
    set;
  }
}
