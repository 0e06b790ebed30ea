/*
 * Plain data holder for three values; both strings start null and lEventType starts at zero.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules;
public class HierarchicalAlertAttachmentResult
{
  public int lEventType
  {
    get;
    set;
  }
  public string sObjectCode
  {
    get;
    set;
  }
  public string ParentName
  {
    get;
    set;
  }
}
