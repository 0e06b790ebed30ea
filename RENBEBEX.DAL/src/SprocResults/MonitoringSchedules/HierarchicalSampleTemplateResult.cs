/*
 * Plain data holder pairing an Id with a parent name, the sDetCode string and an lOrder integer
 * that defaults to zero.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules;
public class HierarchicalSampleTemplateResult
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
  public string sDetCode
  {
    get;
    set;
  }
  public int lOrder
  {
    get;
    set;
  }
}
