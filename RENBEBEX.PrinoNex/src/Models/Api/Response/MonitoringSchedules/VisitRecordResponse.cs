/*
 * Carries one visit record of a monitoring schedule, linked back by MonitoringScheduleId, with its
 * dates, covered objects, email and QA/QC settings, and progress. Many schedule settings appear
 * here in flatter form: related objects are plain id lists, alert settings are pairs keyed by
 * AlertType, and email switches are EmailState values rather than booleans. Update details are
 * inherited from StandardEntityResponse.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class VisitRecordResponse : StandardEntityResponse
    {
        /// <summary>
        /// Most collections here are get-only IEnumerable properties backed by an empty List, so
        /// they are never null. Only Documents, QAQCBlanks and QAQCReplicates are typed ICollection
        /// and expose Add.
        /// </summary>
        public IEnumerable<KeyValuePair<AlertType, string>> AlertAttachments { get; } = new List<KeyValuePair<AlertType, string>>();

        /// <summary>
        /// Recipients are pairs of an alert type and an integer id, whereas the schedule uses
        /// RecipientInheritedItemResponse entries.
        /// </summary>
        public IEnumerable<KeyValuePair<AlertType, int>> AlertRecipients { get; } = new List<KeyValuePair<AlertType, int>>();

        public DateTime? ActualDate { get; set; }

        /// <summary>
        /// Unlike on the schedule, these delays and their units are nullable, so a record may leave
        /// them unset; ImportDelay and DataFrequency are not nullable.
        /// </summary>
        public double? AnalysisDelay { get; set; }

        public FrequencyUnit? AnalysisDelayUnit { get; set; }

        public string Comment { get; set; }

        public DateTime? CompletedOn { get; set; }

        public IEnumerable<int> ContactIds { get; } = new List<int>();

        public IEnumerable<int> DataSourceFamilies { get; } = new List<int>();

        public IEnumerable<int> DataSources { get; } = new List<int>();

        public double DataFrequency { get; set; }

        public HighFrequencyUnit DataFrequencyUnit { get; set; }

        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();

        public bool ExpectAllSampleTypes { get; set; }

        /// <summary>
        /// PlannedDate and EndDate always hold a value, while ActualDate, RevisedPlannedDate,
        /// CompletedOn and LabReceivedOn may be null.
        /// </summary>
        public DateTime EndDate { get; set; }

        public IEnumerable<ExcludedObjectResponse> Exclusions { get; } = new List<ExcludedObjectResponse>();

        public double ImportDelay { get; set; }

        public HighFrequencyUnit ImportDelayUnit { get; set; }

        public int Id { get; set; }

        public bool IsAdHoc { get; set; }

        public bool IsCompletenessChecker { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsFastTrack { get; set; }

        public bool IsHazardous { get; set; }

        public bool IncludeAllSampleTypes { get; set; }

        public bool IsMicroVisit { get; set; }

        public DateTime? LabReceivedOn { get; set; }

        public DateTime? LastCheckedOn { get; set; }

        public int MonitoringScheduleId { get; set; }

        public string Name { get; set; }

        public double PercentageComplete { get; set; }

        public double PercentageCompleteIncludingUnapproved { get; set; }

        public DateTime PlannedDate { get; set; }

        public string ProjectNumber { get; set; }

        public double? ReminderDelay { get; set; }

        public FrequencyUnit? ReminderDelayUnit { get; set; }

        public DateTime? RevisedPlannedDate { get; set; }

        public IEnumerable<OrderedInheritedItemResponse> SampleTemplates { get; } = new List<OrderedInheritedItemResponse>();

        public double? SampleDelay { get; set; }

        public FrequencyUnit? SampleDelayUnit { get; set; }

        public string SampleMatrix { get; set; }

        /// <summary>
        /// Being nullable, null here is distinct from false, unlike the schedule's plain boolean
        /// SampleReference.
        /// </summary>
        public bool? SampleReferenceRequired { get; set; }

        public bool SamplesRecorded { get; set; }

        public IEnumerable<int> SamplePointGroups { get; } = new List<int>();

        public ICollection<SampleTypeInheritedItemResponse> QAQCBlanks { get; } = new List<SampleTypeInheritedItemResponse>();

        public ICollection<SampleTypeInheritedItemResponse> QAQCReplicates { get; } = new List<SampleTypeInheritedItemResponse>();

        /// <summary>
        /// Sample points are given as SamplePointStatusResponse entries, which carry status,
        /// assignee and container details instead of inherited item data.
        /// </summary>
        public IEnumerable<SamplePointStatusResponse> SamplePoints { get; } = new List<SamplePointStatusResponse>();

        public IEnumerable<int> SampleTypeIds { get; } = new List<int>();

        public IEnumerable<int> VariableIds { get; } = new List<int>();

        public IEnumerable<int> VariableSuiteIds { get; } = new List<int>();

        public IEnumerable<int> SiteIds { get; } = new List<int>();

        /// <summary>
        /// Each of the five email settings takes one EmailState value in place of the schedule's
        /// boolean Send flags.
        /// </summary>
        public EmailState SendMissingResults { get; set; }

        public EmailState SendMissingSamples { get; set; }

        public EmailState SendReminder { get; set; }

        public EmailState SendSamplingComplete { get; set; }

        public EmailState SendStatusReport { get; set; }

        public StatusState Status { get; set; }

        public double? StatusReportDelay { get; set; }

        public FrequencyUnit? StatusReportDelayUnit { get; set; }

        public bool UsePercentageForReplicates { get; set; }

        public string VisitRef { get; set; }

        public GridMode VariableManagementMode { get; set; }

        /// <summary>
        /// VisitStatus is a VisitState kept apart from the StatusState in Status, so each must be
        /// set on its own.
        /// </summary>
        public VisitState VisitStatus { get; set; }
    }
}
