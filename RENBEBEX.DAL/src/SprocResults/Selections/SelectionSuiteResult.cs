/*
 * Holds one integer suite identifier, which is zero on a fresh instance.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionSuiteResult
{
  public int lSuiteID
  {
    get;
    set;
  }
}
