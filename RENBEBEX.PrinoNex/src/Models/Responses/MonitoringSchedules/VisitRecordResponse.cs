/*
 * Describes one visit record produced under a monitoring schedule, linked by MonitoringScheduleId.
 * It repeats much of the schedule's configuration per visit, such as delays, units, flags and
 * inclusions. It adds actual, planned, revised, completion and lab dates, completion percentages,
 * an EmailState for each outgoing message, and three separate status values. Linked objects are
 * mostly id sequences rather than inherited-item objects.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class VisitRecordResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        /// <summary>
        /// Attachments pair an AlertType with a string, and recipients below pair an AlertType with
        /// a contact id. Like the other get-only IEnumerable members here, both start as empty
        /// sequences with no setter.
        /// </summary>
        public IEnumerable<KeyValuePair<AlertType, string>> AlertAttachments { get; } = [];
        public IEnumerable<KeyValuePair<AlertType, int>> AlertRecipients { get; } = [];
        public DateTime? ActualDate { get; set; }
        /// <summary>
        /// The delay amounts and their units are both nullable here, unlike on the schedule, so a
        /// visit can leave them unset.
        /// </summary>
        public double? AnalysisDelay { get; set; }
        public FrequencyUnit? AnalysisDelayUnit { get; set; }
        public string? Comment { get; set; }
        public DateTime? CompletedOn { get; set; }
        public IEnumerable<int> ContactIds { get; } = [];
        public IEnumerable<int> DataSourceFamilies { get; } = [];
        public IEnumerable<int> DataSources { get; } = [];
        /// <summary>
        /// DataFrequency is a plain double even though its unit is nullable, so it reads 0 when not
        /// set.
        /// </summary>
        public double DataFrequency { get; set; }
        public HighFrequencyUnit? DataFrequencyUnit { get; set; }
        /// <summary>
        /// Documents and the two QAQC lists are ICollection and can be added to, unlike the
        /// IEnumerable members.
        /// </summary>
        public ICollection<DocumentResponse> Documents { get; } = [];
        public bool ExpectAllSampleTypes { get; set; }
        public IEnumerable<ExcludedObjectResponse> Exclusions { get; } = [];
        public DateTime EndDate { get; set; }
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
        public string Name { get; set; } = null!;
        /// <summary>
        /// Two completion figures are kept; the second also counts results that are not yet
        /// approved.
        /// </summary>
        public double PercentageComplete { get; set; }
        public double PercentageCompleteIncludingUnapproved { get; set; }
        /// <summary>
        /// PlannedDate is non-nullable, while RevisedPlannedDate stays null unless a revision is
        /// recorded.
        /// </summary>
        public DateTime PlannedDate { get; set; }
        public string ProjectNumber { get; set; } = null!;
        public double? ReminderDelay { get; set; }
        public FrequencyUnit? ReminderDelayUnit { get; set; }
        public DateTime? RevisedPlannedDate { get; set; }
        public double? SampleDelay { get; set; }
        public FrequencyUnit? SampleDelayUnit { get; set; }
        public ICollection<SampleTypeInheritedItemResponse> QAQCBlanks { get; } = [];
        public ICollection<SampleTypeInheritedItemResponse> QAQCReplicates { get; } = [];
        public IEnumerable<int> SamplePointGroups { get; } = [];
        public IEnumerable<SamplePointStatusResponse> SamplePoints { get; } = [];
        public string? SampleMatrix { get; set; }
        public bool? SampleReferenceRequired { get; set; }
        public IEnumerable<OrderedInheritedItemResponse> SampleTemplates { get; } = [];
        public IEnumerable<int> SampleTypeIds { get; } = [];
        public bool SamplesRecorded { get; set; }
        /// <summary>
        /// The schedule stores a bool for each of these messages, but the visit stores an
        /// EmailState for each message and for the field report.
        /// </summary>
        public EmailState SendMissingResults { get; set; }
        public EmailState SendMissingSamples { get; set; }
        public EmailState SendReminder { get; set; }
        public EmailState SendSamplingComplete { get; set; }
        public EmailState SendStatusReport { get; set; }
        public EmailState FieldReportSendStatus { get; set; }
        /// <summary>
        /// Status, VisitStatus and SubStatus use three different enums (StatusState, VisitState and
        /// VisitRecordStatus) and are set independently.
        /// </summary>
        public StatusState Status { get; set; }
        public double? StatusReportDelay { get; set; }
        public FrequencyUnit? StatusReportDelayUnit { get; set; }
        public IEnumerable<int> VariableIds { get; } = [];
        public IEnumerable<int> VariableSuiteIds { get; } = [];
        public IEnumerable<int> SiteIds { get; } = [];
        public bool UsePercentageForReplicates { get; set; }
        public string VisitRef { get; set; } = null!;
        public GridMode VariableManagementMode { get; set; }
        public VisitState VisitStatus { get; set; }
        public VisitRecordStatus SubStatus { get; set; }
    }
}
