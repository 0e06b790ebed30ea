/*
 * Extends the full scheduled task record with one integer, IsLinked, which is zero by default.
 */
namespace RENBEBEX.DAL.SprocResults.ScheduledTasks;
public class ScheduledTaskLinkedResult : ScheduledTaskResult
{
  public int IsLinked
  {
    get;
    set;
  }
}
