/*
 * Holds one ColumnName string, which is null until set.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class GridHeaderResult
{
  public string ColumnName
  {
    get;
    set;
  }
}
