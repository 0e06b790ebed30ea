/*
 * Holds a nullable count, so null can be told apart from a count of zero.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionCountResult
{
  public int? Count
  {
    get;
    set;
  }
}
