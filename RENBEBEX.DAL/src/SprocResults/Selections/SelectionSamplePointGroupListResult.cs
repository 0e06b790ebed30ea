/*
 * Holds one group with its site: identifiers, group and site names, a deleted flag and audit
 * values. The names are nullable, but dtUpdate is not, so it reads DateTime.MinValue until set.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionSamplePointGroupListResult
{
  public int lGroupId
  {
    get;
    set;
  }
  public int lSiteId
  {
    get;
    set;
  }
  public string? sGroupLongName
  {
    get;
    set;
  }
  public string? sGroupShortName
  {
    get;
    set;
  }
  public string? sSiteLongName
  {
    get;
    set;
  }
  public string? sSiteShortName
  {
    get;
    set;
  }
  public bool bDeleted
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
}
