/*
 * Holds a site's identifier, names, audit values and deleted flag; the two name strings are
 * non-nullable yet null until set.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionSiteResult
{
  public int lSiteID
  {
    get;
    set;
  }
  public string sSiteLongName
  {
    get;
    set;
  }
  public string sSiteShortName
  {
    get;
    set;
  }
  public DateTime dtUpdate
  {
    get;
    set;
  }
  public int lUpdateUserId
  {
    get;
    set;
  }
  public bool bDeleted
  {
    get;
    set;
  }
}
