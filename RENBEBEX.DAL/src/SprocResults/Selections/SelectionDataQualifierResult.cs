/*
 * Pairs an integer qualifier identifier with its text, which is null until set.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionDataQualifierResult
{
  public int lDataQualifierID
  {
    get;
    set;
  }
  public string sDataQualifier
  {
    get;
    set;
  }
}
