/*
 * Defines the request shapes for a monitoring schedule and its settings, with
 * MonitoringScheduleRequest as the main body. Most of its linked collections use
 * InheritedItemRequest or a subclass, so each entry carries an id and an IsInherited flag.
 * OrderedInheritedItemRequest adds an ordering, and SamplePointInheritedItemRequest builds on that
 * with a sample status and sample type. The alert, inclusion and exclusion types carry IsInherited
 * themselves without deriving from InheritedItemRequest.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;

using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

/// <summary>
/// Ties one alert type to an object code. Unlike AlertAttachments on VisitRecordSaveRequest, each
/// entry also records whether it is inherited.
/// </summary>
public class AlertAttachmentInheritedItemRequest {
	public AlertType AlertType { get; set; }
	public string ObjectCode { get; set; }
	public bool IsInherited { get; set; }
}

public class AlertRecipientInheritedItemRequest {
	public AlertType AlertType { get; set; }
	public int ContactId { get; set; }
	public bool IsInherited { get; set; }
}

/// <summary>
/// Links an object to another object it excludes, each given by an id and an ObjectType, with flags
/// for inheritance and CopyFromSamplePoint. IncludedObjectRequest below has the same shape for
/// inclusions.
/// </summary>
public class ExcludedObjectRequest {
	public int ObjectId { get; set; }
	public BOL.Domain.Enums.Objects.ObjectType ObjectType { get; set; }
	public int ExcludedObjectId { get; set; }
	public BOL.Domain.Enums.Objects.ObjectType ExcludedObjectType { get; set; }
	public bool CopyFromSamplePoint { get; set; }
	public bool IsInherited { get; set; }
}

public class IncludedObjectRequest {
	public int ObjectId { get; set; }
	public BOL.Domain.Enums.Objects.ObjectType ObjectType { get; set; }
	public int IncludedObjectId { get; set; }
	public BOL.Domain.Enums.Objects.ObjectType IncludedObjectType { get; set; }
	public bool CopyFromSamplePoint { get; set; }
	public bool IsInherited { get; set; }
}

/// <summary>
/// Base entry for inherited collections: an id plus an IsInherited flag, extended by
/// OrderedInheritedItemRequest.
/// </summary>
public class InheritedItemRequest {
	public int Id { get; set; }
	public bool IsInherited { get; set; }
}

/// <summary>
/// Main schedule body. The delay values and their units are non-nullable here. CustomFrequency, its
/// unit and Frequency are all nullable, so a schedule may carry a Frequency value, a custom
/// frequency, both, or neither.
/// </summary>
public class MonitoringScheduleRequest {
	public int Id { get; set; }
	public IEnumerable<AlertAttachmentInheritedItemRequest> AlertAttachments { get; set; }
	public IEnumerable<AlertRecipientInheritedItemRequest> AlertRecipients { get; set; }
	public bool AllSampleTypes { get; set; }
	public double AnalysisDelay { get; set; }
	public FrequencyUnit AnalysisDelayUnits { get; set; }
	public bool AssignedDateFromPreviousVisit { get; set; }
	public bool AutoComplete { get; set; }
	public bool AutomaticSampleRefs { get; set; }
	public DateTime? AutoReactivation { get; set; }
	public int? AutoReactivationContactId { get; set; }
	public string Comment { get; set; }
	public IEnumerable<InheritedItemRequest> Contacts { get; set; }
	/// <summary>
	/// FolderIds has no setter and starts as an empty list, so callers add ids to it instead of
	/// assigning a new collection.
	/// </summary>
	public ICollection<int> FolderIds { get; } = new List<int>();
	public double? CustomFrequency { get; set; }
	public FrequencyUnit? CustomFrequencyUnit { get; set; }
	public double DataFrequency { get; set; }
	public HighFrequencyUnit DataFrequencyUnit { get; set; }
	public IEnumerable<InheritedItemRequest> DataSourceFamilies { get; set; }
	public IEnumerable<InheritedItemRequest> DataSources { get; set; }
	public bool Deleted { get; set; }
	public IEnumerable<int> DocumentIds { get; set; }
	public IEnumerable<ExcludedObjectRequest> Exclusions { get; set; }
	public bool ExpectAllSampleTypes { get; set; }
	public bool FastTrack { get; set; }
	public string FieldReportBody { get; set; }
	public string FieldReportSubject { get; set; }
	public Frequency? Frequency { get; set; }
	public bool HasChildren { get; set; }
	public bool Hazardous { get; set; }
	public bool IsActive { get; set; }
	public bool IsAdHoc { get; set; }
	public bool IsCompletenessChecker { get; set; }
	public double ImportDelay { get; set; }
	public HighFrequencyUnit ImportDelayUnit { get; set; }
	public IEnumerable<IncludedObjectRequest> Inclusions { get; set; }
	public FrequencyOffset InitialOffset { get; set; }
	public DateTime? LastVisit { get; set; }
	public bool MicroVisit { get; set; }
	public string MissingResultsMessage { get; set; }
	public string MissingResultsSubject { get; set; }
	public string MissingSampleMessage { get; set; }
	public string MissingSampleSubject { get; set; }
	public string Name { get; set; }
	public DateTime? NextVisit { get; set; }
	public bool? NextVisitManual { get; set; }
	/// <summary>
	/// The offset parts are bytes, so each holds 0 to 255. Nothing here limits them to real day or
	/// week numbers.
	/// </summary>
	public byte OffsetDayOfMonth { get; set; }
	public byte OffsetDayOfWeek { get; set; }
	public byte OffsetWeek { get; set; }
	/// <summary>
	/// ParentId is nullable, so a schedule may have no parent. HasChildren is stored as a separate
	/// flag.
	/// </summary>
	public int? ParentId { get; set; }
	public double PercentageToComplete { get; set; }
	public string ProjectNumber { get; set; }
	public IEnumerable<KeyValuePair<int, double>> QAQCBlanks { get; set; }
	public IEnumerable<KeyValuePair<int, double>> QAQCReplicates { get; set; }
	public double ReminderDelay { get; set; }
	public FrequencyUnit ReminderDelayUnits { get; set; }
	public string ReminderMessage { get; set; }
	public string ReminderSubject { get; set; }
	public double SampleDelay { get; set; }
	public FrequencyUnit SampleDelayUnits { get; set; }
	public string SampleMatrix { get; set; }
	public IEnumerable<InheritedItemRequest> SamplePointGroups { get; set; }
	public IEnumerable<SamplePointInheritedItemRequest> SamplePoints { get; set; }
	public bool SampleReference { get; set; }
	public IEnumerable<OrderedInheritedItemRequest> SampleTemplates { get; set; }
	public IEnumerable<InheritedItemRequest> SampleTypes { get; set; }
	public bool SendReminder { get; set; }
	public bool SendMissingResults { get; set; }
	public bool SendMissingSamples { get; set; }
	public bool SendSamplingComplete { get; set; }
	public string SendSamplingCompleteMessage { get; set; }
	public string SendSamplingCompleteSubject { get; set; }
	public bool SendStatusReport { get; set; }
	public IEnumerable<InheritedItemRequest> Sites { get; set; }
	public StatusState Status { get; set; }
	public double StatusReportDelay { get; set; }
	public FrequencyUnit StatusReportDelayUnits { get; set; }
	public string StatusReportMessage { get; set; }
	public string StatusReportSubject { get; set; }
	public DateTime Start { get; set; }
	public bool UsePercentageForReplicates { get; set; }
	public IEnumerable<InheritedItemRequest> Variables { get; set; }
	public IEnumerable<InheritedItemRequest> VariableSuites { get; set; }
	public GridMode VariableManagementMode { get; set; }
}

/// <summary>
/// Carries just the frequency fields and the parent id, with the same nullable types as on
/// MonitoringScheduleRequest.
/// </summary>
public class MonitoringScheduleFrequencyRequest {
	public double? CustomFrequency { get; set; }
	public FrequencyUnit? CustomFrequencyUnit { get; set; }
	public Frequency? Frequency { get; set; }
	public int? ParentId { get; set; }
}

public class OrderedInheritedItemRequest : InheritedItemRequest {
	public int Ordering { get; set; }
}

/// <summary>
/// Frequency and CustomFrequencyUnit are plain ints here, not the Frequency and FrequencyUnit enums
/// used elsewhere, so enum values must be passed as their numbers. CustomFrequency is also an int
/// rather than a double.
/// </summary>
public class ParentSearchRequest {
	public int MonitoringScheduleId { get; set; }
	public int MonitoringScheduleFolderId { get; set; }
	public int Frequency { get; set; }
	public int CustomFrequency { get; set; }
	public int CustomFrequencyUnit { get; set; }
}

/// <summary>
/// Sample point entry: inherits Id, IsInherited and Ordering, and adds the sample status and the
/// sample type id.
/// </summary>
public class SamplePointInheritedItemRequest : OrderedInheritedItemRequest {
	public SampleStatus Status { get; set; }
	public int SampleTypeId { get; set; }
}
