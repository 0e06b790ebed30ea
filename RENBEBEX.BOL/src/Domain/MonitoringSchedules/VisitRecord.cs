/*
 * Holds a stored visit record: its schedule, planned, revised and actual dates, status values,
 * completion percentages, delays with units, email states and definition lists such as sample
 * points, sites, data sources and QA/QC items. Scalar members are settable, while every collection
 * is a get-only property initialised to an empty List. A new record therefore never has a null
 * collection, and callers fill a collection with Add or Clear rather than replacing it. Where a
 * delay amount and its unit are both tagged, they share one RENBEBEXProperty group, so the group
 * carries amount and unit together.
 */
using RENBEBEX.BOL.Domain.Attributes.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    /// <summary>
    /// A stored visit record. Properties tagged with RENBEBEXProperty are grouped by PropertyGroup,
    /// so a new property that should travel with a group needs the same attribute.
    /// </summary>
    public class VisitRecord
    {
        public int Id { get; set; }

        /// <summary>
        /// ActualDate, CompletedOn and LabReceivedOn are nullable, while PlannedDate and EndDate
        /// always hold a value and read as DateTime.MinValue when never set.
        /// </summary>
        public DateTime? ActualDate { get; set; }

        /// <summary>
        /// AnalysisDelay and AnalysisDelayUnit share the AnalysisDelay group, so the amount and its
        /// unit are handled together; both are nullable.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.AnalysisDelay)]
        public double? AnalysisDelay { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.AnalysisDelay)]
        public FrequencyUnit? AnalysisDelayUnit { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Basic)]
        public string Comment { get; set; }

        public DateTime? CompletedOn { get; set; }

        /// <summary>
        /// DataFrequency is a non-nullable double while its unit is a nullable HighFrequencyUnit,
        /// so a new record has an amount of zero and no unit.
        /// </summary>
        public double DataFrequency { get; set; }

        public HighFrequencyUnit? DataFrequencyUnit { get; set; }

        public DateTime EndDate { get; set; }

        public bool ExpectAllSampleTypes { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.FieldReport)]
        public EmailState FieldReportSendStatus { get; set; }

        /// <summary>
        /// ImportDelay and ImportDelayUnit form the Import group; as with DataFrequency, the amount
        /// is non-nullable and the unit is a HighFrequencyUnit rather than a FrequencyUnit.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Import)]
        public double ImportDelay { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Import)]
        public HighFrequencyUnit? ImportDelayUnit { get; set; }

        public bool IsAdHoc { get; set; }

        public bool IsCompletenessChecker { get; set; }

        public bool IsDeleted { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Basic)]
        public bool IsFastTrack { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Basic)]
        public bool IsHazardous { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Basic)]
        public bool IsMicroVisit { get; set; }

        public bool IncludeAllSampleTypes { get; set; }

        public DateTime? LabReceivedOn { get; set; }

        public DateTime? LastCheckedOn { get; set; }

        public int MonitoringScheduleId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Every LoadDefinitions member is a get-only collection; these hold integer ids, pairs or
        /// small items rather than full entities.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<int> Contacts { get; } = new List<int>();

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<int> DataSourceFamilies { get; } = new List<int>();

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<int> DataSources { get; } = new List<int>();

        /// <summary>
        /// The global:: qualifier names the same KeyValuePair type used in the initialiser. Entries
        /// map an AlertType to a string here and to an int in AlertRecipients; because these are
        /// lists, not dictionaries, one AlertType may appear more than once.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<global::System.Collections.Generic.KeyValuePair<AlertType, string>> AlertAttachments { get; } = new List<KeyValuePair<AlertType, string>>();

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<global::System.Collections.Generic.KeyValuePair<AlertType, int>> AlertRecipients { get; } = new List<KeyValuePair<AlertType, int>>();

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<ExcludedObject> Exclusions { get; } = new List<ExcludedObject>();

        /// <summary>
        /// Both percentages are plain doubles with no attribute, so they belong to no property
        /// group.
        /// </summary>
        public double PercentageComplete { get; set; }

        public double PercentageCompleteIncludingUnapproved { get; set; }

        public DateTime PlannedDate { get; set; }

        public string ProjectNumber { get; set; }

        /// <summary>
        /// ReminderDelay, SampleDelay and StatusReportDelay each pair a nullable amount with a
        /// nullable FrequencyUnit and carry no RENBEBEXProperty attribute.
        /// </summary>
        public double? ReminderDelay { get; set; }

        public FrequencyUnit? ReminderDelayUnit { get; set; }

        /// <summary>
        /// QAQCBlanks and QAQCReplicates hold a sample type id with a quantity and a minimum per
        /// entry; UsePercentageForReplicates is a separate Basic-group flag.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<SampleTypeInheritedItem> QAQCBlanks { get; } = new List<SampleTypeInheritedItem>();

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<SampleTypeInheritedItem> QAQCReplicates { get; } = new List<SampleTypeInheritedItem>();

        public DateTime? RevisedPlannedDate { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<int> SamplePointGroups { get; } = new List<int>();

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<int> Sites { get; } = new List<int>();

        /// <summary>
        /// SamplePoints holds full SamplePointStatus entries, each with its own ordering, status
        /// and assignment.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<SamplePointStatus> SamplePoints { get; } = new List<SamplePointStatus>();

        public double? SampleDelay { get; set; }

        public FrequencyUnit? SampleDelayUnit { get; set; }

        public string SampleMatrix { get; set; }

        /// <summary>
        /// SampleReferenceRequired is nullable, so besides true and false it can be left unset.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Basic)]
        public bool? SampleReferenceRequired { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.LoadDefinitions)]
        public ICollection<OrderedInheritedItem> SampleTemplates { get; } = new List<OrderedInheritedItem>();

        public bool SamplesRecorded { get; set; }

        /// <summary>
        /// SampleTypes forms the SampleTypes group on its own, apart from the LoadDefinitions
        /// lists.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.SampleTypes)]
        public ICollection<int> SampleTypes { get; } = new List<int>();

        /// <summary>
        /// SendMissingResults and SendStatusReport share ScheduleEmails, SendMissingSamples and
        /// SendSamplingComplete share SamplingCompleteEmail, and SendReminder forms VisitReminder
        /// on its own.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.ScheduleEmails)]
        public EmailState SendMissingResults { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.SamplingCompleteEmail)]
        public EmailState SendMissingSamples { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.VisitReminder)]
        public EmailState SendReminder { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.SamplingCompleteEmail)]
        public EmailState SendSamplingComplete { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.ScheduleEmails)]
        public EmailState SendStatusReport { get; set; }

        /// <summary>
        /// Status is the Basic-group StatusState, distinct from VisitStatus and SubStatus below,
        /// which carry no attribute.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Basic)]
        public StatusState Status { get; set; }

        public double? StatusReportDelay { get; set; }

        public FrequencyUnit? StatusReportDelayUnit { get; set; }

        /// <summary>
        /// UpdateUserId, UpdateUsername and UpdatedOn carry no attribute and belong to no group.
        /// </summary>
        public int UpdateUserId { get; set; }

        public string UpdateUsername { get; set; }

        public DateTime UpdatedOn { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Basic)]
        public bool UsePercentageForReplicates { get; set; }

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Basic)]
        public GridMode VariableManagementMode { get; set; }

        public string VisitRef { get; set; }

        /// <summary>
        /// Variables and VariableSuites are in the Basic group, unlike the other id lists, which
        /// are in LoadDefinitions.
        /// </summary>
        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Basic)]
        public ICollection<int> Variables { get; } = new List<int>();

        [RENBEBEXProperty(PropertyGroup = PropertyGroups.Basic)]
        public ICollection<int> VariableSuites { get; } = new List<int>();

        public VisitState VisitStatus { get; set; }

        public VisitRecordStatus SubStatus { get; set; }
    }
}
