/*
 * Carries the full editable state of a visit record for saving: dates, delays, alert settings,
 * linked ids, sample points and completion figures. Each delay is a number paired with a unit
 * enum. Most linked objects arrive as plain id lists, while sample points carry their own status
 * objects.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;

using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

public class VisitRecordSaveRequest {
	public int Id { get; set; }
	public DateTime? ActualDate { get; set; }
	/// <summary>
	/// AnalysisDelay, ReminderDelay, SampleDelay and StatusReportDelay are nullable and so are
	/// their units, so both halves of a pair can be absent. DataFrequency and ImportDelay are
	/// non-nullable numbers with nullable HighFrequencyUnit units.
	/// </summary>
	public double? AnalysisDelay { get; set; }
	public FrequencyUnit? AnalysisDelayUnit { get; set; }
	/// <summary>
	/// Alert attachments and recipients are key-value pairs keyed by AlertType rather than a
	/// dictionary, so one alert type may appear several times with different strings or contact
	/// ids.
	/// </summary>
	public IEnumerable<KeyValuePair<AlertType, string>> AlertAttachments { get; set; }
	public IEnumerable<KeyValuePair<AlertType, int>> AlertRecipients { get; set; }
	public string Comment { get; set; }
	public DateTime? CompletedOn { get; set; }
	public IEnumerable<int> ContactIds { get; set; }
	public double DataFrequency { get; set; }
	public HighFrequencyUnit? DataFrequencyUnit { get; set; }
	public IEnumerable<int> DataSourceFamilies { get; set; }
	public IEnumerable<int> DataSources { get; set; }
	public IEnumerable<int> DocumentIds { get; set; }
	public bool ExpectAllSampleTypes { get; set; }
	/// <summary>
	/// Unlike the other lists, Exclusions has no setter and starts as an empty List exposed as
	/// IEnumerable, so it is never null after construction.
	/// </summary>
	public IEnumerable<ExcludedObjectRequest> Exclusions { get; } = new List<ExcludedObjectRequest>();
	public double ImportDelay { get; set; }
	public HighFrequencyUnit? ImportDelayUnit { get; set; }
	public bool IsAdHoc { get; set; }
	public bool IsCompletenessChecker { get; set; }
	public bool IsDeleted { get; set; }
	public bool IsFastTrack { get; set; }
	public bool IsHazardous { get; set; }
	public bool IsMicroVisit { get; set; }
	public bool IncludeAllSampleTypes { get; set; }
	public DateTime? LabReceivedOn { get; set; }
	public DateTime? LastCheckedOn { get; set; }
	public int MonitoringScheduleId { get; set; }
	public string Name { get; set; }
	public double PercentageComplete { get; set; }
	public double PercentageCompleteIncludingUnapproved { get; set; }
	public DateTime PlannedDate { get; set; }
	public string ProjectNumber { get; set; }
	/// <summary>
	/// QAQCBlanks and QAQCReplicates map int keys to double values, the same shape as the matching
	/// properties on MonitoringScheduleRequest.
	/// </summary>
	public IEnumerable<KeyValuePair<int, double>> QAQCBlanks { get; set; }
	public IEnumerable<KeyValuePair<int, double>> QAQCReplicates { get; set; }
	public double? ReminderDelay { get; set; }
	public FrequencyUnit? ReminderDelayUnit { get; set; }
	public DateTime? RevisedPlannedDate { get; set; }
	public IEnumerable<int> SamplePointGroups { get; set; }
	public IEnumerable<SamplePointStatusRequest> SamplePoints { get; set; }
	public double? SampleDelay { get; set; }
	public FrequencyUnit? SampleDelayUnit { get; set; }
	public string SampleMatrix { get; set; }
	public bool? SampleReferenceRequired { get; set; }
	public bool SamplesRecorded { get; set; }
	public IEnumerable<OrderedInheritedItemRequest> SampleTemplates { get; set; }
	public IEnumerable<int> SampleTypeIds { get; set; }
	/// <summary>
	/// Each Send setting is an EmailState rather than a bool, unlike the matching bool flags on
	/// MonitoringScheduleRequest.
	/// </summary>
	public EmailState SendMissingResults { get; set; }
	public EmailState SendMissingSamples { get; set; }
	public EmailState SendReminder { get; set; }
	public EmailState SendSamplingComplete { get; set; }
	public EmailState SendStatusReport { get; set; }
	public IEnumerable<int> SiteIds { get; set; }
	public StatusState Status { get; set; }
	public double? StatusReportDelay { get; set; }
	public FrequencyUnit? StatusReportDelayUnit { get; set; }
	public int UpdateUserId { get; set; }
	public DateTime UpdatedOn { get; set; }
	public bool UsePercentageForReplicates { get; set; }
	public IEnumerable<int> VariableIds { get; set; }
	public IEnumerable<int> VariableSuiteIds { get; set; }
	public GridMode VariableManagementMode { get; set; }
	public string VisitRef { get; set; }
	public VisitState VisitStatus { get; set; }
}
