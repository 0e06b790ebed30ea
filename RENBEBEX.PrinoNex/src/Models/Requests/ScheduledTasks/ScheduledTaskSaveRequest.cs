using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;

namespace RENBEBEX.PrinoNex.Models.Requests.ScheduledTasks;

/// <summary>
/// Request to create or update a <see cref="PrinoNex.Domain.Api.Responses.ScheduledTask"/>.
/// </summary>
public class ScheduledTaskSaveRequest
{
    /// <summary>
    /// Scheduled task identifier.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Contact the task is assigned to.
    /// </summary>
    public int? AssignedContactId { get; set; }

    /// <summary>
    /// The base file location for the file transfer. (Only applicable if ContentType = Data Export, DestinationType = FTP).
    /// </summary>
    public string? BaseFileLocation { get; set; }

    /// <summary>
    /// The content type for the scheduled task.
    /// </summary>
    public DestinationContentType ContentType { get; set; }

    /// <summary>
    /// The Id for the destination system.
    /// </summary>
    public int? DestinationType { get; set; }

    /// <summary>
    /// Indicates if the scheduled task has no specific operation type.
    /// </summary>
    public string? Details { get; set; }

    /// <summary>
    /// The email message body for the scheduled task.
    /// </summary>
    public string? EmailBody { get; set; }

    /// <summary>
    /// The email subject for the scheduled task.
    /// </summary>
    public string? EmailSubject { get; set; }

    /// <summary>
    /// The escalation contact for the scheduled task.
    /// </summary>
    public int? EscalationContactId { get; set; }

    /// <summary>
    /// The escalation message for the scheduled task.
    /// </summary>
    public string? EscalationMessage { get; set; }

    /// <summary>
    /// The escalation subject for the scheduled task.
    /// </summary>
    public string? EscalationSubject { get; set; }

    /// <summary>
    /// The payload for a data export scheduled task (only applicable when ContentType = Data Export).
    /// </summary>
    public string? ExportId { get; set; }

    /// <summary>
    /// The file name for a data export scheduled task (only applicable  When ContentType = Data export).
    /// </summary>
    public string? ExportFileName { get; set; }

    /// <summary>
    /// The file overwrite mode for the external file transfer. (Only applicable if ContentType = Data Export, DestinationType = Email, FTP or network).
    /// </summary>
    public int? FileOverwriteMode { get; set; }

    /// <summary>
    /// The folders for the scheduled task. Subset of <see cref="PrinoNex.Domain.Api.Responses.ScheduledTask.Recipients"/>. Can only include contacts when <see cref="ContentType"/> is Report, otherwise you can include any value from <see cref="Recipients"/>.
    /// </summary>
    public IEnumerable<int>? FolderIds { get; set; }

    /// <summary>
    /// Frequency for the scheduled task.
    /// </summary>
    public int? Frequency { get; set; }

    /// <summary>
    /// The frequency unit for the scheduled task.
    /// </summary>
    public FrequencyUnit FrequencyUnit { get; set; }

    /// <summary>
    /// The predefined end date flag for the scheduled task.
    /// </summary>
    public bool HasPredefinedEndDate { get; set; }

    /// <summary>
    /// The predefined start date flag for the scheduled task.
    /// </summary>
    public bool HasPredefinedStartDate { get; set; }

    /// <summary>
    /// Indicates if the email template (subject, body, attachments) should be reset.
    /// </summary>
    public bool IsDefaultEmailTemplate { get; set; }

    /// <summary>
    /// The non-recurring task flag for the scheduled task.
    /// </summary>
    public bool IsNonRecurring { get; set; }

    /// <summary>
    /// Indicates whether the task should track when tasks are completed. 
    /// </summary>
    public bool? IsTaskTracking { get; set; }

    /// <summary>
    /// The link to the parent scheduled task for the scheduled task.
    /// </summary>
    public int? LinkedScheduledTaskId { get; set; }

    /// <summary>
    /// The offset of the scheduled task in <see cref="RENBEBEX.BOL.Domain.Enums.ScheduledTasks.TimingUnit"/>s (Only applicable if LinkedScheduledTaskId is not null).
    /// </summary>
    public double LinkedTaskOffset { get; set; }

    /// <summary>
    /// The <see cref="RENBEBEX.BOL.Domain.Enums.ScheduledTasks.TaskOffsetType"/> for LinkedTaskOffset.
    /// </summary>
    public byte LinkedTaskOffsetType { get; set; }

    /// <summary>
    /// The <see cref="RENBEBEX.BOL.Domain.Enums.ScheduledTasks.TimingUnit"/> for LinkedTaskOffset.
    /// </summary>
    public int LinkedTaskOffsetUnitId { get; set; }

    /// <summary>
    /// The name of the scheduled task.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// The recipients for the scheduled task. Subset of Id, Name and IsUser from list of contacts (users can only belong to this list) for the user's customer. Can include additional objects for all other content types.
    /// </summary>
    public IEnumerable<int>? Recipients { get; set; }

    /// <summary>
    /// Report to generate.
    /// </summary>
    public string? Report { get; set; }

    /// <summary>
    /// The report format of the scheduled task. (Only applicable when <see cref="ContentType"/> = <see cref="DestinationContentType.Report"/>)
    /// </summary>
    public ReportFormat? ReportFormat { get; set; }

    /// <summary>
    /// Selection to use for the scheduled task.
    /// </summary>
    public int? SelectionId { get; set; }

    /// <summary>
    /// Flag indicating if the report should be skipped if no breaches are found.
    /// </summary>
    public bool SkipNoBreaches { get; set; }

    /// <summary>
    /// Flag indicating if the report should be skipped if no data is found.
    /// </summary>
    public bool SkipNoData { get; set; }

    /// <summary>
    /// Flag indicating if the report should be skipped if no new data is found.
    /// </summary>
    public bool SkipNoNewData { get; set; }

    /// <summary>
    /// Status of the scheduled task.
    /// </summary>
    public StatusState Status { get; set; }

    /// <summary>
    /// The task start date.
    /// </summary>
    public DateTime? StartDate { get; set; }

    /// <summary>
    /// The task end date.
    /// </summary>
    public DateTime? StopDate { get; set; }

    /// <summary>
    /// The initial task delay before the first run if a date is not entered.
    /// </summary>
    public double? TaskDelay { get; set; }

    /// <summary>
    /// The initial task delay timing unit type before the first run if a date is not entered.
    /// </summary>
    public int? TaskDelayUnits { get; set; }

    /// <summary>
    /// The document IDs for the scheduled task.
    /// </summary>
    public IEnumerable<int>? DocumentIds { get; set; } = [];
}
