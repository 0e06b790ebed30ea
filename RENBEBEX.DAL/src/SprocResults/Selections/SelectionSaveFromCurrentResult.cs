/*
 * Holds a nullable selection identifier, so it may carry no value at all.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionSaveFromCurrentResult
{
  public int? lSelectionID
  {
    get;
    set;
  }
}
