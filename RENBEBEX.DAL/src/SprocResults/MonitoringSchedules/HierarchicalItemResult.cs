/*
 * Plain data holder for an integer Id and two strings, both null until set.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules;
public class HierarchicalItemResult
{
  public int Id
  {
    get;
    set;
  }
  public string ParentName
  {
    get;
    set;
  }
  public string sName
  {
    get;
    set;
  }
}
