using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Domain.ScheduledTasks;

/// <summary>
/// Represents a ScheduledTask The main container that links the various scheduled
/// task elements together to get a job done on a scheduled basis
/// </summary>
public class ScheduledTask
{
    #region scheduled task properties

    /// <summary>
    /// Id of the scheduled task
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Id of the user who modified the scheduled task (normally set to 1)
    /// </summary>
    public int? UpdateUserID { get; set; }

    /// <summary>
    /// Date modified of the scheduled task
    /// </summary>
    public DateTime? Update { get; set; }

    /// <summary>
    /// Comment stored about the task
    /// </summary>
    public string? Comment { get; set; }

    /// <summary>
    /// If the task is deleted in the system rather than removing it entirely we
    /// just set this flag so it does not show in the lists
    /// </summary>
    public bool? Deleted { get; set; }

    /// <summary>
    /// If set to <c>true</c> then this task has a predefined start date
    /// </summary>
    public bool HasPredefinedStartDate { get; set; }

    /// <summary>
    /// If set to <c>true</c> then this task has a predefined end/ stop date
    /// </summary>
    public bool HasPredefinedEndDate { get; set; }

    /// <summary>
    /// The start date of the task if this task has a pre-configured start date 
    /// (see <see cref="HasPredefinedStartDate"/>)
    /// </summary>
    public DateTime? StartDate { get; set; }

    /// <summary>
    /// The stop/ end datae of the task if this task has a pre-configured end date 
    /// (see <see cref="HasPredefinedEndDate"/>)
    /// </summary>
    public DateTime? StopDate { get; set; }

    /// <summary>
    /// Flag representing this scheduled task does not have a reoccurring schedule and
    /// should just run on the set start date without reoccurring.
    /// If this is the case <see cref="Frequency"/> is normally 0, <see cref="EndsType"/> is 
    /// set to <c>ScheduleEndsType.Never</c> and the <see cref="StartDate"/>
    /// </summary>
    public bool IsNonRecurring { get; set; }

    /// <summary>
    /// This value is based on <see cref="FrequencyUnit"/>. If <see cref="Frequency"/> is set to 
    /// <c>FrequencyUnit.Day</c> then this number is the number of days between each run. If
    /// <see cref="Frequency"/> is set to <c>FrequencyUnit.Week</c> then this number is the number 
    /// of weeks between each run and etc.
    /// </summary>
    public int? Frequency { get; set; }

    /// <summary>
    /// This value denotes what the task runs the task again <see cref="Frequency"/> days/
    /// hours/ weeks from the end of hte last task or the start of the last task.
    /// </summary>
    public FrequencyUnit FrequencyUnit { get; set; }

    /// <summary>
    /// destination type of the scheduled task
    /// </summary>
    public int? DestinationType { get; set; }

    /// <summary>
    /// Gets or sets the base file location of the destination if the destination is a file
    /// export file destination
    /// </summary>
    public string? BaseFileLocation { get; set; }

    /// <summary>
    /// Determines how the task regular task should handle an existing file. If set, and a file of the same
    /// exists the file will be overwritten or a new file timestamped with the same name will be created
    /// </summary>
    public int? OverwriteMode { get; set; }

    /// <summary>
    /// The destination content type. If set to <c>DestinationContentType.Export</c> the
    /// destination file will be an export as determined by <see cref="ReportFormat"/> and 
    /// <see cref="ExportId"/> properties. Otherwise the destination will be a report as
    /// determined by <see cref="Report"/> property
    /// </summary>
    public DestinationContentType ContentType { get; set; }

    /// <summary>
    /// Determines the report format the report will be generated in if the destination content
    /// type is a report
    /// </summary>
    public ReportFormat? ReportFormat { get; set; }

	/// <summary>
	/// Gets or sets the report name that needs to be executed if the destionation is a report
	/// </summary>
	public string? Report { get; set; }

    /// <summary>
    /// Gets or sets the export id that needs to be executed in order to create the digital file for the task
    /// that is in fact an exprot (if the <see cref="ContentType"/> is equal to <c>DestinationContentType.Export</c>).
    /// </summary>
    public string? ExportId { get; set; }

    /// <summary>
    /// Gets or sets the selection id that the file destination relates to for export
    /// </summary>
    public int? SelectionID { get; set; }

	#region email task related properties

	/// <summary>
	/// Gets or sets the subject line of the email destination associated with this schedule
	/// task if this out info is linked to an email.
	/// </summary>
	public string? EmailSubject { get; set; }

	/// <summary>
	/// Gets or sets the email body of the email destination associated with this scheduled task
	/// if this output destination happens to be an email
	/// </summary>
	public string? EmailBody { get; set; }

	#endregion

	/// <summary>
	/// Gets or sets the name of the file if the destination of this task is a file or an email
	/// </summary>
	public string? ExportFileName { get; set; }

	#region task specific parameters

	/// <summary>
	/// Gets or sets the name of the task. This is applicable for tasks propagated to the links item library
	/// where tasks like ask for data, create activities need to have scheudled daily
	/// </summary>
	public string? TaskName { get; set; }

	/// <summary>
	/// Gets or sets the last run date of this scheduled task in case a task will repeat at a timed interval
	/// until some data has arrived in the system. deprecated (replaced with the TaskRecord table)
	/// </summary>
	public DateTime? LastRun { get; set; }

	/// <summary>
	/// Determines if the task should be skipped if data is missing for the report/ export generated for it
	/// </summary>
	public bool? SkipNoData { get; set; }

	/// <summary>
	/// Determines whether emails should be sent out if there are no breaches. Only to be used with send email
	/// regular tasks
	/// </summary>
	public bool? SkipNoBreaches { get; set; }

	/// <summary>
	/// Gets or sets the latest data that has been received if this task deals with data capabilities. Deprecated (replaced with the TaskRecord table)
	/// </summary>
	public DateTime? LatestData { get; set; }

	/// <summary>
	/// Determines if this task should be skipped if no new data has arrived in the system for the relevant 
	/// selection ids/ sitegroups
	/// </summary>
	public bool? SkipNoNewData { get; set; }

	/// <summary>
	/// Gets or sets the lab export range value that determines how far back should export be created, for generating a report to ping labs for missing data
	/// </summary>
	public double? LabExportRange { get; set; }

	/// <summary>
	/// Gets or sets the lab export range unit id that determines the units of the lab export range 
	/// </summary>
	public int? LabExportRangeUnit { get; set; }

	/// <summary>
	/// Gets or sets the monitoring schedule id this task performs actions for
	/// </summary>
	public int? MonitoringScheduleID { get; set; }

	#endregion

	/// <summary>
	/// Gets or sets the status of the scheduled task
	/// </summary>
	public Status Status { get; set; }

    #region task tracking properties

    /// <summary>
    /// Gets or sets the id of the contact to whom the incomplete tasks related to this scheduled task should be assigned to
    /// </summary>
    public int? AssignedContactId { get; set; }

    /// <summary>
    /// Gets or sets the id of the contact to who escalation emails should be assigned to if a task is escalated
    /// </summary>
    public int? EscalationContactId { get; set; }

    /// <summary>
    /// Gets or sets the subject of the escalation email to be sent out. This field supports the <c>TaskTokens</c>
    /// </summary>
    public string? EscalationSubject { get; set; }

    /// <summary>
    /// Gets or sets the actual escalation email message that's communicated to the user once a task has been escalated. This field
    /// supports the <c>TaskTokens</c>
    /// </summary>
    public string? EscalationMessage { get; set; }


    /// <summary>
    /// Gets or sets a value indicating whether the task is task tracking task. Task tracking tasks repeat for every start day in a month
    /// </summary>
    public bool? IsTaskTracking { get; set; }

    /// <summary>
    /// Gets or sets the maximum amount of delay for each task
    /// </summary>
    public double? TaskDelay { get; set; }

    /// <summary>
    /// Gets or sets the task delay units associated with the task delay value
    /// </summary>
    public int? TaskDelayUnits { get; set; }

    #endregion

    /// <summary>
    /// Gets or sets the id of the task in which this scheudled task is linked to
    /// </summary>
    public int? LinkedScheduledTaskId { get; set; }

    /// <summary>
    /// Gets setsl ast user who updated the task.
    /// </summary>
    public DatabaseUser UpdateUser { get; set; } = default!;

    /// <summary>
    /// Gets the recipients of the scheduled task if the scheduled task is an email out
    /// </summary>
    public IEnumerable<Contact>? Recipients { get; set; }

    /// <summary>
    /// Offset value to use for a linked task.
    /// </summary>
    public double LinkedTaskOffset { get; set; }

    /// <summary>
    /// Gets or sets the type of offset used in the linked task.
    /// </summary>
    public int LinkedTaskOffsetUnitId { get; set; }

    /// <summary>
    /// Gets or sets the offset type of the linked task.
    /// </summary>
    public byte LinkedTaskOffsetType { get; set; }

    #endregion
}
