/*
 * Carries one visit record: planned, revised and actual dates, delay settings, alert pairs, the
 * ids of the items the visit covers, and an EmailState for each alert. Unlike
 * MonitoringScheduleRequest, most item lists here are plain int ids with no inherited flag, and
 * the reminder, sample, analysis and status report delays are nullable. Exclusions is get-only and
 * starts empty; the other collections are null until set.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class VisitRecordSaveRequest
{
    public int Id { get; set; }
    public DateTime? ActualDate { get; set; }
    /// <summary>
    /// The amount and its unit are both nullable and set separately, so one can be null while the
    /// other is set.
    /// </summary>
    public double? AnalysisDelay { get; set; }
    public FrequencyUnit? AnalysisDelayUnit { get; set; }
    public IEnumerable<KeyValuePair<AlertType, string>> AlertAttachments { get; set; }
    /// <summary>
    /// A sequence of pairs, so one AlertType can appear with several contact ids.
    /// </summary>
    public IEnumerable<KeyValuePair<AlertType, int>> AlertRecipients { get; set; }
    public string Comment { get; set; }
    public DateTime? CompletedOn { get; set; }
    public IEnumerable<int> ContactIds { get; set; }
    /// <summary>
    /// Data and import frequency values are non-nullable and read 0 when omitted, unlike the
    /// nullable delays.
    /// </summary>
    public double DataFrequency { get; set; }
    public HighFrequencyUnit DataFrequencyUnit { get; set; }
    public IEnumerable<int> DataSourceFamilies { get; set; }
    public IEnumerable<int> DataSources { get; set; }
    public IEnumerable<int> DocumentIds { get; set; }
    public bool ExpectAllSampleTypes { get; set; }
    public double ImportDelay { get; set; }
    public HighFrequencyUnit ImportDelayUnit { get; set; }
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
    /// <summary>
    /// Two completion figures held as plain doubles; nothing here bounds them.
    /// </summary>
    public double PercentageComplete { get; set; }
    public double PercentageCompleteIncludingUnapproved { get; set; }
    /// <summary>
    /// PlannedDate is non-nullable and reads DateTime.MinValue if omitted, while RevisedPlannedDate
    /// and ActualDate can be null.
    /// </summary>
    public DateTime PlannedDate { get; set; }
    public string ProjectNumber { get; set; }
    public IEnumerable<KeyValuePair<int, double>> QAQCBlanks { get; set; }
    public IEnumerable<KeyValuePair<int, double>> QAQCReplicates { get; set; }
    public double? ReminderDelay { get; set; }
    public FrequencyUnit? ReminderDelayUnit { get; set; }
    public DateTime? RevisedPlannedDate { get; set; }
    public IEnumerable<int> SamplePointGroups { get; set; }
    /// <summary>
    /// Entries are SamplePointStatusRequest values rather than plain ids.
    /// </summary>
    public IEnumerable<SamplePointStatusRequest> SamplePoints { get; set; }
    public double? SampleDelay { get; set; }
    public FrequencyUnit? SampleDelayUnit { get; set; }
    public string SampleMatrix { get; set; }
    public bool? SampleReferenceRequired { get; set; }
    public bool SamplesRecorded { get; set; }
    public IEnumerable<OrderedInheritedItemRequest> SampleTemplates { get; set; }
    public IEnumerable<int> SampleTypeIds { get; set; }
    /// <summary>
    /// Each alert has an EmailState value here, where MonitoringScheduleRequest holds a bool.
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
    /// <summary>
    /// A plain int and a plain DateTime, so omitted values read 0 and DateTime.MinValue.
    /// </summary>
    public int UpdateUserId { get; set; }
    public DateTime UpdatedOn { get; set; }
    public bool UsePercentageForReplicates { get; set; }
    public IEnumerable<int> VariableIds { get; set; }
    public IEnumerable<int> VariableSuiteIds { get; set; }
    public GridMode VariableManagementMode { get; set; }
    public string VisitRef { get; set; }
    public VisitState VisitStatus { get; set; }
    /// <summary>
    /// Get-only and created as an empty List, so it is never null on a new instance; because it is
    /// declared as IEnumerable, code holding only the property has no Add method to call.
    /// </summary>
    public IEnumerable<ExcludedObjectRequest> Exclusions { get; } = new List<ExcludedObjectRequest>();
}
