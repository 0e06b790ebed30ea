/*
 * Holds one integer suite identifier, with the same shape as SelectionSuiteResult.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionDerivedSuiteResult
{
  public int lSuiteID
  {
    get;
    set;
  }
}
