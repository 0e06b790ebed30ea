/*
 * Holds one integer site identifier, which is zero until assigned.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionDerivedSiteResult
{
  public int lSiteID
  {
    get;
    set;
  }
}
