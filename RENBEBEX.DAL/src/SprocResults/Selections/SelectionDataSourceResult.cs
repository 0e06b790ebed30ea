/*
 * Holds a single integer source identifier, which is zero until assigned.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionDataSourceResult
{
  public int lSourceID
  {
    get;
    set;
  }
}
