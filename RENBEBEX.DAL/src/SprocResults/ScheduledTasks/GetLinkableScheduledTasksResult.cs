/*
 * Pairs a scheduled task identifier with its name, which starts null.
 */
namespace RENBEBEX.DAL.SprocResults.ScheduledTasks
{
  public class GetLinkableScheduledTasksResult
  {
    public int lScheduledTaskID
    {
      get;
      set;
    }
    public string sTaskName
    {
      get;
      set;
    }
    }
}
