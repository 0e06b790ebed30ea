/*
 * Carries a full monitoring schedule: frequency and offsets, delays paired with unit fields, alert
 * subjects, messages and switches, and the item lists the schedule covers. Most item lists use
 * InheritedItemRequest or one of its subclasses, so each entry records whether it is inherited.
 * Sample template and sample point entries also carry an ordering, and sample points add a status
 * and a sample type id. Collection properties stay null until assigned, except FolderIds, which
 * starts as an empty list. Nullable members separate an unset value from zero or false.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class MonitoringScheduleRequest
{
    public int Id { get; set; }
    public IEnumerable<AlertAttachmentInheritedItemRequest> AlertAttachments { get; set; }
    public IEnumerable<AlertRecipientInheritedItemRequest> AlertRecipients { get; set; }
    public bool AllSampleTypes { get; set; }
    /// <summary>
    /// Each delay double has its own units field beside it, and the number only has a meaning
    /// together with that unit.
    /// </summary>
    public double AnalysisDelay { get; set; }
    public FrequencyUnit AnalysisDelayUnits { get; set; }
    public bool AssignedDateFromPreviousVisit { get; set; }
    public bool AutomaticSampleRefs { get; set; }
    /// <summary>
    /// Null means no reactivation date is held; the contact id beside it is nullable on its own.
    /// </summary>
    public DateTime? AutoReactivation { get; set; }
    public int? AutoReactivationContactId { get; set; }
    public string Comment { get; set; }
    public IEnumerable<InheritedItemRequest> Contacts { get; set; }
    /// <summary>
    /// CustomFrequency and CustomFrequencyUnit are both nullable and set independently of
    /// Frequency; together they mirror MonitoringScheduleFrequencyRequest.
    /// </summary>
    public double? CustomFrequency { get; set; }
    public FrequencyUnit? CustomFrequencyUnit { get; set; }
    /// <summary>
    /// Data and import delays use HighFrequencyUnit, while the reminder, sample, analysis and
    /// status report delays use FrequencyUnit.
    /// </summary>
    public double DataFrequency { get; set; }
    public HighFrequencyUnit DataFrequencyUnit { get; set; }
    public IEnumerable<InheritedItemRequest> DataSourceFamilies { get; set; }
    public IEnumerable<InheritedItemRequest> DataSources { get; set; }
    public bool Deleted { get; set; }
    public IEnumerable<int> DocumentIds { get; set; }
    public IEnumerable<ExcludedObjectRequest> Exclusions { get; set; }
    public bool ExpectAllSampleTypes { get; set; }
    public bool FastTrack { get; set; }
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
    /// <summary>
    /// A nullable bool, so null, true and false are three separate states.
    /// </summary>
    public bool? NextVisitManual { get; set; }
    /// <summary>
    /// Offsets are bytes, held to 0–255 by type.
    /// </summary>
    public byte OffsetDayOfMonth { get; set; }
    public byte OffsetDayOfWeek { get; set; }
    public byte OffsetWeek { get; set; }
    public int? ParentId { get; set; }
    /// <summary>
    /// A plain double; the type itself puts no bounds on it.
    /// </summary>
    public double PercentageToComplete { get; set; }
    public string ProjectNumber { get; set; }
    /// <summary>
    /// QAQC pairs map an int key to a double; being sequences, they can hold a key twice.
    /// </summary>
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
    /// <summary>
    /// Entries get Ordering and the inherited flag from their base types, and add Status and
    /// SampleTypeId.
    /// </summary>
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
    /// <summary>
    /// Non-nullable; when left unset it holds DateTime.MinValue.
    /// </summary>
    public DateTime Start { get; set; }
    public bool UsePercentageForReplicates { get; set; }
    public IEnumerable<InheritedItemRequest> Variables { get; set; }
    public IEnumerable<InheritedItemRequest> VariableSuites { get; set; }
    public GridMode VariableManagementMode { get; set; }
    /// <summary>
    /// Get-only and created empty, so it is never null on a new instance; callers add ids to it
    /// instead of assigning a new list.
    /// </summary>
    public ICollection<int> FolderIds { get; } = new List<int>();
}
