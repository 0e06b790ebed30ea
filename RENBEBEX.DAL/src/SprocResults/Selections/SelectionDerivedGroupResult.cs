/*
 * Holds one integer group identifier, with the same shape as SelectionGroupResult.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionDerivedGroupResult
{
  public int lGroupID
  {
    get;
    set;
  }
}
