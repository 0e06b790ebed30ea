/*
 * Carries a monitoring schedule's full definition: timing settings, the objects it covers, email
 * and alert settings, and visit state, with update details inherited from StandardEntityResponse.
 * Every collection property is get-only and starts as an empty list, so it is never null and is
 * filled by adding items rather than by assigning a new collection. Documents is the one settable
 * sequence, and it may be null.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class MonitoringScheduleResponse : StandardEntityResponse
    {
        public int Id { get; set; }

        public bool AllSampleTypes { get; set; }

        /// <summary>
        /// The number has no meaning without AnalysisDelayUnits. ReminderDelay, SampleDelay and
        /// StatusReportDelay pair with their *Units fields the same way, and ImportDelay and
        /// DataFrequency pair with HighFrequencyUnit fields.
        /// </summary>
        public double AnalysisDelay { get; set; }

        public FrequencyUnit AnalysisDelayUnits { get; set; }

        public bool AutomaticSampleRefs { get; set; }

        public int? AutoReactivationContactId { get; set; }

        public DateTime? AutoReactivation { get; set; }

        public bool AssignedDateFromPreviousVisit { get; set; }

        /// <summary>
        /// Alert attachments and recipients use their own entry types, while Contacts,
        /// DataSourceFamilies and DataSources share the plain InheritedItemResponse.
        /// </summary>
        public ICollection<AttachmentInheritedItemResponse> AlertAttachments { get; } = new List<AttachmentInheritedItemResponse>();

        public ICollection<RecipientInheritedItemResponse> AlertRecipients { get; } = new List<RecipientInheritedItemResponse>();

        public ICollection<InheritedItemResponse> Contacts { get; } = new List<InheritedItemResponse>();

        public ICollection<InheritedItemResponse> DataSourceFamilies { get; } = new List<InheritedItemResponse>();

        public ICollection<InheritedItemResponse> DataSources { get; } = new List<InheritedItemResponse>();

        public string Comment { get; set; }

        /// <summary>
        /// Unlike the other number and unit pairs, the custom frequency and its unit are both
        /// nullable, so either one may be absent.
        /// </summary>
        public double? CustomFrequency { get; set; }

        public FrequencyUnit? CustomFrequencyUnit { get; set; }

        public double DataFrequency { get; set; }

        public HighFrequencyUnit DataFrequencyUnit { get; set; }

        public bool Deleted { get; set; }

        /// <summary>
        /// Because this is settable and nullable, readers must check for null before enumerating
        /// it.
        /// </summary>
        public IEnumerable<DocumentResponse>? Documents { get; set; }

        public bool ExpectAllSampleTypes { get; set; }

        public bool FastTrack { get; set; }

        public Frequency? Frequency { get; set; }

        public bool HasChildren { get; set; }

        public bool HasExistingVisitRecords { get; set; }

        public bool Hazardous { get; set; }

        public ICollection<ExcludedObjectResponse> Exclusions { get; } = new List<ExcludedObjectResponse>();

        /// <summary>
        /// Folders is a list of id and name pairs rather than a dictionary, so nothing here rejects
        /// duplicate ids.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Folders { get; } = new List<KeyValuePair<int, string>>();

        public FrequencyOffset InitialOffset { get; set; }

        public ICollection<IncludedObjectResponse> Inclusions { get; } = new List<IncludedObjectResponse>();

        public double ImportDelay { get; set; }

        public HighFrequencyUnit ImportDelayUnit { get; set; }

        public bool IsActive { get; set; }

        public bool IsAdHoc { get; set; }

        public bool IsCompletenessChecker { get; set; }

        public DateTime? LastVisit { get; set; }

        public bool MicroVisit { get; set; }

        public string MissingSampleMessage { get; set; }

        public string MissingSampleSubject { get; set; }

        public string MissingResultsMessage { get; set; }

        public string MissingResultsSubject { get; set; }

        public string Name { get; set; }

        public DateTime? NextVisit { get; set; }

        /// <summary>
        /// Being nullable, this has a third state, null, that is distinct from false.
        /// </summary>
        public bool? NextVisitManual { get; set; }

        /// <summary>
        /// Each offset is a byte, so it holds only 0 to 255; no narrower range is enforced here.
        /// </summary>
        public byte OffsetDayOfMonth { get; set; }

        public byte OffsetDayOfWeek { get; set; }

        public byte OffsetWeek { get; set; }

        public int? ParentId { get; set; }

        public string ParentName { get; set; }

        public double PercentageToComplete { get; set; }

        public string ProjectNumber { get; set; }

        public double ReminderDelay { get; set; }

        public FrequencyUnit ReminderDelayUnits { get; set; }

        public string ReminderMessage { get; set; }

        public string ReminderSubject { get; set; }

        public double SampleDelay { get; set; }

        public FrequencyUnit SampleDelayUnits { get; set; }

        public string SampleMatrix { get; set; }

        public bool SampleReference { get; set; }

        /// <summary>
        /// QA/QC blanks and replicates are both held as SampleTypeInheritedItemResponse entries,
        /// and UsePercentageForReplicates is a separate flag on the schedule.
        /// </summary>
        public ICollection<SampleTypeInheritedItemResponse> QAQCBlanks { get; } = new List<SampleTypeInheritedItemResponse>();

        public ICollection<SampleTypeInheritedItemResponse> QAQCReplicates { get; } = new List<SampleTypeInheritedItemResponse>();

        public ICollection<InheritedItemResponse> SamplePointGroups { get; } = new List<InheritedItemResponse>();

        /// <summary>
        /// SamplePoints and SampleTemplates each carry an Ordering value through
        /// OrderedInheritedItemResponse, apart from their position in the list.
        /// </summary>
        public ICollection<SamplePointInheritedItemResponse> SamplePoints { get; } = new List<SamplePointInheritedItemResponse>();

        public ICollection<OrderedInheritedItemResponse> SampleTemplates { get; } = new List<OrderedInheritedItemResponse>();

        public ICollection<InheritedItemResponse> SampleTypes { get; } = new List<InheritedItemResponse>();

        public ICollection<InheritedItemResponse> Sites { get; } = new List<InheritedItemResponse>();

        /// <summary>
        /// Each Send flag is paired by name with a subject and message string, for example
        /// SendReminder with ReminderSubject and ReminderMessage. On the schedule these flags are
        /// booleans, while VisitRecordResponse uses EmailState.
        /// </summary>
        public bool SendMissingResults { get; set; }

        public bool SendMissingSamples { get; set; }

        public bool SendReminder { get; set; }

        public bool SendSamplingComplete { get; set; }

        public string SendSamplingCompleteMessage { get; set; }

        public string SendSamplingCompleteSubject { get; set; }

        public bool SendStatusReport { get; set; }

        public DateTime? Start { get; set; }

        public StatusState Status { get; set; }

        public double StatusReportDelay { get; set; }

        public FrequencyUnit StatusReportDelayUnits { get; set; }

        public string StatusReportMessage { get; set; }

        public string StatusReportSubject { get; set; }

        public ICollection<InheritedItemResponse> Variables { get; } = new List<InheritedItemResponse>();

        public ICollection<InheritedItemResponse> VariableSuites { get; } = new List<InheritedItemResponse>();

        public bool UsePercentageForReplicates { get; set; }

        public GridMode VariableManagementMode { get; set; }
    }
}
