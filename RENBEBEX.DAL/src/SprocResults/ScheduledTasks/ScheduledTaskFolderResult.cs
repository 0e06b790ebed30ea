/*
 * Pairs an integer folder identifier with the sFolder string, which is null until set.
 */
namespace RENBEBEX.DAL.SprocResults.ScheduledTasks;
public class ScheduledTaskFolderResult
{
  public int lScheduledTaskFolderId
  {
    get;
    set;
  }
  public string sFolder
  {
    get;
    set;
  }
}
