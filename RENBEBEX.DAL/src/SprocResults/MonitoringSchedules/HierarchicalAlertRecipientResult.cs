/*
 * Plain data holder; yEventType is a byte, so it only holds 0 to 255, unlike the int lEventType on
 * the attachment result.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules;
public class HierarchicalAlertRecipientResult
{
  public int lContactId
  {
    get;
    set;
  }
  public byte yEventType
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
