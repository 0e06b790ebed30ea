/*
 * Plain data holder for a full scheduled task record, with timing, frequency, output, report,
 * e-mail, skip, tracking, escalation and linked-task members. Almost every member is nullable;
 * lScheduledTaskID, bNonRecurring and the three linked-task offset members are not, so they read
 * zero or false when unset. ScheduledTaskLinkedResult inherits all of it.
 */
namespace RENBEBEX.DAL.SprocResults.ScheduledTasks;
public class ScheduledTaskResult
{
  public int lScheduledTaskID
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
  public string? sComment
  {
    get;
    set;
  }
  public bool? bDeleted
  {
    get;
    set;
  }
  public bool bNonRecurring
  {
    get;
    set;
  }
  /// <summary>
  /// lStart and lStop are nullable ints held alongside the nullable dtStart and dtStop dates;
  /// nothing here ties one pair to the other.
  /// </summary>
  public int? lStart
  {
    get;
    set;
  }
  public int? lStop
  {
    get;
    set;
  }
  public DateTime? dtStart
  {
    get;
    set;
  }
  public DateTime? dtStop
  {
    get;
    set;
  }
  /// <summary>
  /// lFrequency and lFrequencyUnit are separate nullable ints, so either one can be set without the
  /// other.
  /// </summary>
  public int? lFrequency
  {
    get;
    set;
  }
  public int? lFrequencyUnit
  {
    get;
    set;
  }
  public int? lDestinationType
  {
    get;
    set;
  }
  public string? sBaseFileLocation
  {
    get;
    set;
  }
  public int? lOverwriteMode
  {
    get;
    set;
  }
  public int? lContentType
  {
    get;
    set;
  }
  public int? lReportFormat
  {
    get;
    set;
  }
  public string? sReport
  {
    get;
    set;
  }
  public string? sContentKey
  {
    get;
    set;
  }
  public int? lSelectionID
  {
    get;
    set;
  }
  public string? sEmailSubject
  {
    get;
    set;
  }
  public string? sEmailBody
  {
    get;
    set;
  }
  public string? sTaskName
  {
    get;
    set;
  }
  public DateTime? dtLastRun
  {
    get;
    set;
  }
  public bool? bSkipIfNoData
  {
    get;
    set;
  }
  public bool? bSkipIfNoThresholds
  {
    get;
    set;
  }
  public DateTime? dtLatestData
  {
    get;
    set;
  }
  public bool? bSkipIfNoNewData
  {
    get;
    set;
  }
  /// <summary>
  /// A double paired with the integer unit below; either of the two may be null on its own.
  /// </summary>
  public double? dLabExportRange
  {
    get;
    set;
  }
  public int? lLabExportRangeUnit
  {
    get;
    set;
  }
  public int? lMonitoringScheduleID
  {
    get;
    set;
  }
  public byte? lStatusID
  {
    get;
    set;
  }
  public bool? bTaskTracking
  {
    get;
    set;
  }
  public int? lAssignedUserID
  {
    get;
    set;
  }
  public double? dTaskDelay
  {
    get;
    set;
  }
  public int? lTaskDelayUnits
  {
    get;
    set;
  }
  public int? lAssignedContactID
  {
    get;
    set;
  }
  public int? lEscalationContactID
  {
    get;
    set;
  }
  public string? sTaskEscalationSubject
  {
    get;
    set;
  }
  public string? sTaskEscalationMessage
  {
    get;
    set;
  }
  /// <summary>
  /// This is nullable, while the three offset members after it are not, so an offset of zero is
  /// present even when no linked task is set.
  /// </summary>
  public int? lLinkedScheduledTaskID
  {
    get;
    set;
  }
  /// <summary>
  /// A byte, so offset type values run from 0 to 255.
  /// </summary>
  public byte yLinkedTaskOffsetType
  {
    get;
    set;
  }
  public double dLinkedTaskOffset
  {
    get;
    set;
  }
  public int lLinkedTaskOffsetUnitId
  {
    get;
    set;
  }
  public string? sExportFileName
  {
    get;
    set;
  }
}
