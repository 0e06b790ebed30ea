/*
 * Plain data holder for one item with an Id, a parent name, a site name and three integers; each
 * integer defaults to zero and each string to null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules;
public class HierarchicalSamplePointResult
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
  public string sSiteLongName
  {
    get;
    set;
  }
  public int lSampleTypeId
  {
    get;
    set;
  }
  public int lSampleStatus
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
