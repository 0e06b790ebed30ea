/*
 * Plain data holder for two strings and one integer identifier; the strings start null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules;
public class MeasureLabExportResult
{
  public string sObjectType
  {
    get;
    set;
  }
  public int lObjectId
  {
    get;
    set;
  }
  public string sLongName
  {
    get;
    set;
  }
}
