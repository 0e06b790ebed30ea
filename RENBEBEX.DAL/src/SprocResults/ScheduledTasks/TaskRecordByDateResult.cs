/*
 * Plain data holder for one task record: scheduled task link, run, due, intended and completion
 * dates, assignment, comments, status and display names. Only lTaskRecordID and
 * yTaskRecordStatusID are non-nullable; the byte status reads zero until set, and every other
 * member may be null.
 */
namespace RENBEBEX.DAL.SprocResults.ScheduledTasks;
public class TaskRecordByDateResult
{
  public int lTaskRecordID
  {
    get;
    set;
  }
  public int? lScheduledTaskID
  {
    get;
    set;
  }
  public DateTime? dtTaskRun
  {
    get;
    set;
  }
  public int? lAssignedUserID
  {
    get;
    set;
  }
  public int? lCompletedByContactID
  {
    get;
    set;
  }
  /// <summary>
  /// A nullable bool, so it has three states: true, false or null.
  /// </summary>
  public bool? bTaskCompleted
  {
    get;
    set;
  }
  public DateTime? dtDueDate
  {
    get;
    set;
  }
  public DateTime? dtIntendedRunDate
  {
    get;
    set;
  }
  public DateTime? dtCompleted
  {
    get;
    set;
  }
  public string? sComment
  {
    get;
    set;
  }
  public int? lUpdateUserID
  {
    get;
    set;
  }
  public DateTime? dtUpdate
  {
    get;
    set;
  }
  public int? lAssignedContactID
  {
    get;
    set;
  }
  public byte yTaskRecordStatusID
  {
    get;
    set;
  }
  public string? sStatusDetail
  {
    get;
    set;
  }
  public string? sAssignedUser
  {
    get;
    set;
  }
  public string? sTaskName
  {
    get;
    set;
  }
  public string? sStatus
  {
    get;
    set;
  }
}
