/*
 * Holds a group identifier with names and a comment; only sShortName is declared non-nullable,
 * though it is still null until set.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionDataSourceFamilyResult
{
  public int lGroupId
  {
    get;
    set;
  }
  public string sShortName
  {
    get;
    set;
  }
  public string? sLongName
  {
    get;
    set;
  }
  public string? sComment
  {
    get;
    set;
  }
}
