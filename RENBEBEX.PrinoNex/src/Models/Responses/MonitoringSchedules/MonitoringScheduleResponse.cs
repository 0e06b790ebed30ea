/*
 * Describes a monitoring schedule in full. It extends StandardEntityResponse with timing settings,
 * alert and e-mail texts, and QAQC rules. It also holds collections of inherited items for
 * contacts, sites, sample points, sample types, templates, variables and data sources. Several
 * numeric settings come as an amount paired with a unit enum. Most collections are get-only and
 * start empty, while Documents alone is settable and starts null.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Documents;


namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class MonitoringScheduleResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public bool AllSampleTypes { get; set; }
        /// <summary>
        /// This collection and the other get-only collections here start empty and have no setter.
        /// Callers add items to them but cannot replace them.
        /// </summary>
        public ICollection<AttachmentInheritedItemResponse> AlertAttachments { get; } = [];
        public ICollection<RecipientInheritedItemResponse> AlertRecipients { get; } = [];
        /// <summary>
        /// This amount is read together with AnalysisDelayUnits. The sample, reminder and status
        /// report delays below use the same pairing of an amount with a FrequencyUnit.
        /// </summary>
        public double AnalysisDelay { get; set; }
        public FrequencyUnit AnalysisDelayUnits { get; set; }
        public bool AutoComplete { get; set; }
        public bool AutomaticSampleRefs { get; set; }
        public int? AutoReactivationContactId { get; set; }
        public DateTime? AutoReactivation { get; set; }
        public bool AssignedDateFromPreviousVisit { get; set; }
        /// <summary>
        /// Here null! lets a non-nullable string start as null without a compiler warning. It stays
        /// null until a caller sets it, and every string initialised this way in this class behaves
        /// alike.
        /// </summary>
        public string Comment { get; set; } = null!;
        public ICollection<InheritedItemResponse> Contacts { get; } = [];
        /// <summary>
        /// Both the custom amount and its unit are nullable, so a schedule with no custom frequency
        /// can carry null rather than zero.
        /// </summary>
        public double? CustomFrequency { get; set; }
        public FrequencyUnit? CustomFrequencyUnit { get; set; }
        public double DataFrequency { get; set; }
        public ICollection<InheritedItemResponse> DataSourceFamilies { get; } = [];
        public ICollection<InheritedItemResponse> DataSources { get; } = [];
        /// <summary>
        /// DataFrequency and ImportDelay use HighFrequencyUnit, a different enum from the
        /// FrequencyUnit used by the delays.
        /// </summary>
        public HighFrequencyUnit DataFrequencyUnit { get; set; }
        public bool Deleted { get; set; }
        /// <summary>
        /// Unlike the get-only collections, Documents has a setter and starts null, so it must be
        /// assigned before anything enumerates it.
        /// </summary>
        public IEnumerable<DocumentResponse> Documents { get; set; } = null!;
        public bool ExpectAllSampleTypes { get; set; }
        public ICollection<ExcludedObjectResponse> Exclusions { get; } = [];
        public bool FastTrack { get; set; }
        public string FieldReportBody { get; set; } = null!;
        public string FieldReportSubject { get; set; } = null!;
        /// <summary>
        /// Each folder is an id/name pair.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Folders { get; } = [];
        public Frequency? Frequency { get; set; }
        public bool HasChildren { get; set; }
        public bool HasExistingVisitRecords { get; set; }
        public bool Hazardous { get; set; }
        /// <summary>
        /// The hierarchy is a list of MonitoringScheduleHierarchyResponse entries.
        /// </summary>
        public ICollection<MonitoringScheduleHierarchyResponse> Hierarchy { get; } = [];
        public ICollection<IncludedObjectResponse> Inclusions { get; } = [];
        /// <summary>
        /// InitialOffset and the three byte fields below describe where the first visit falls; each
        /// byte field can hold only 0 to 255.
        /// </summary>
        public FrequencyOffset InitialOffset { get; set; }
        public double ImportDelay { get; set; }
        public HighFrequencyUnit ImportDelayUnit { get; set; }
        public bool IsActive { get; set; }
        public bool IsAdHoc { get; set; }
        public bool IsCompletenessChecker { get; set; }
        public DateTime? LastVisit { get; set; }
        public bool MicroVisit { get; set; }
        public string MissingSampleMessage { get; set; } = null!;
        public string MissingSampleSubject { get; set; } = null!;
        public string MissingResultsMessage { get; set; } = null!;
        public string MissingResultsSubject { get; set; } = null!;
        public string Name { get; set; } = null!;
        public DateTime? NextVisit { get; set; }
        /// <summary>
        /// This is a nullable bool, so it has three states: true, false, or unset.
        /// </summary>
        public bool? NextVisitManual { get; set; }
        public byte OffsetDayOfMonth { get; set; }
        public byte OffsetDayOfWeek { get; set; }
        public byte OffsetWeek { get; set; }
        /// <summary>
        /// Both parent fields are nullable, so a schedule can have no parent id and no parent name.
        /// </summary>
        public int? ParentId { get; set; }
        public string? ParentName { get; set; }
        public double PercentageToComplete { get; set; }
        public string ProjectNumber { get; set; } = null!;
        public double ReminderDelay { get; set; }
        public FrequencyUnit ReminderDelayUnits { get; set; }
        public string ReminderMessage { get; set; } = null!;
        public string ReminderSubject { get; set; } = null!;
        /// <summary>
        /// Blanks and replicates share SampleTypeInheritedItemResponse, which gives each entry a
        /// quantity, a minimum value and an optional special rule id.
        /// </summary>
        public ICollection<SampleTypeInheritedItemResponse> QAQCBlanks { get; } = [];
        public ICollection<SampleTypeInheritedItemResponse> QAQCReplicates { get; } = [];
        public double SampleDelay { get; set; }
        public FrequencyUnit SampleDelayUnits { get; set; }
        public ICollection<InheritedItemResponse> SamplePointGroups { get; } = [];
        public ICollection<SamplePointInheritedItemResponse> SamplePoints { get; } = [];
        public string SampleMatrix { get; set; } = null!;
        public bool SampleReference { get; set; }
        /// <summary>
        /// Templates use the ordered item type, so each one carries an Ordering position.
        /// </summary>
        public ICollection<OrderedInheritedItemResponse> SampleTemplates { get; } = [];
        public ICollection<InheritedItemResponse> SampleTypes { get; } = [];
        public bool SendMissingResults { get; set; }
        public bool SendMissingSamples { get; set; }
        public bool SendReminder { get; set; }
        public bool SendSamplingComplete { get; set; }
        public string SendSamplingCompleteMessage { get; set; } = null!;
        public string SendSamplingCompleteSubject { get; set; } = null!;
        public bool SendStatusReport { get; set; }
        public ICollection<InheritedItemResponse> Sites { get; } = [];
        public DateTime? Start { get; set; }
        public StatusState Status { get; set; }
        public double StatusReportDelay { get; set; }
        public FrequencyUnit StatusReportDelayUnits { get; set; }
        public string StatusReportMessage { get; set; } = null!;
        public string StatusReportSubject { get; set; } = null!;
        public ICollection<InheritedItemResponse> Variables { get; } = [];
        public ICollection<InheritedItemResponse> VariableSuites { get; } = [];
        /// <summary>
        /// This flag is repeated on VisitRecordResponse, where it appears per visit.
        /// </summary>
        public bool UsePercentageForReplicates { get; set; }
        public GridMode VariableManagementMode { get; set; }
    }
}
