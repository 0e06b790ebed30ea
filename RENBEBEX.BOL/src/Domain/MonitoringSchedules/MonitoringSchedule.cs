/*
 * Holds the full settings of one monitoring schedule: its start, frequency, offsets and visit
 * dates; its delays with their units; its notification texts and switches; its audit fields; and
 * collections of linked sites, sample points, variables, contacts and other objects. The
 * collections are get-only and start empty, so code adds to them rather than swapping them out.
 * Several delays and offsets start at 1 rather than 0, so a new instance already carries usable
 * scheduling values. IsCompletenessChecker is virtual, so one MonitoringSchedule reference can
 * hold either an ordinary schedule or a CompletenessChecker, and the flag tells them apart.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class MonitoringSchedule
    {
        public int Id { get; set; }

        public ICollection<AttachmentInheritedItem> AlertAttachments { get; } = [];

        public ICollection<RecipientInheritedItem> AlertRecipients { get; } = [];

        /// <summary>
        /// Defaults to 1 with units of Days, so a new schedule starts with a one-day analysis
        /// delay. Both values are nullable, so a caller may clear them.
        /// </summary>
        public double? AnalysisDelay { get; set; } = 1;

        public FrequencyUnit? AnalysisDelayUnits { get; set; } = FrequencyUnit.Days;

        public bool AllSampleTypes { get; set; }

        public bool AssignedDateFromPreviousVisit { get; set; }

        public bool AutoComplete { get; set; }

        public bool AutomaticSampleRefs { get; set; }

        public DateTime? AutoReactivation { get; set; }

        public int? AutoReactivationContactId { get; set; }

        public string Comment { get; set; }

        public ICollection<InheritedItem> Contacts { get; } = [];

        public double? CustomFrequency { get; set; }

        public FrequencyUnit? CustomFrequencyUnit { get; set; }

        public HighFrequencyUnit? DataFrequencyUnit { get; set; }

        public bool Deleted { get; set; }

        /// <summary>
        /// Unlike the collections, this is settable and has no initializer, so it stays null until
        /// assigned and readers must allow for that.
        /// </summary>
        public IEnumerable<int> DocumentIds { get; set; }

        /// <summary>
        /// Defaults to 1, but DataFrequencyUnit has no initializer, so the value has no unit until
        /// one is set.
        /// </summary>
        public double DataFrequency { get; set; } = 1;

        public ICollection<InheritedItem> DataSourceFamilies { get; } = [];

        public ICollection<InheritedItem> DataSources { get; } = [];

        public bool ExpectAllSampleTypes { get; set; }

        public bool FastTrack { get; set; }

        public string FieldReportBody { get; set; }

        public string FieldReportSubject { get; set; }

        public Frequency? Frequency { get; set; }

        public bool HasChildren { get; set; }

        public bool Hazardous { get; set; }

        public ICollection<MonitoringScheduleHierarchyItem> Hierarchy { get; } = [];

        public HighFrequencyUnit? ImportDelayUnit { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Defaults to 1, while ImportDelayUnit starts null, in the same way as DataFrequency.
        /// </summary>
        public double ImportDelay { get; set; } = 1;
        public FrequencyOffset InitialOffset { get; set; }

        public ICollection<ExcludedObject> Exclusions { get; } = [];

        public ICollection<IncludedObject> Inclusions { get; } = [];

        public bool IsAdHoc { get; set; }

        /// <summary>
        /// Get-only auto-property that no constructor sets, so it reads false on this class.
        /// CompletenessChecker overrides it to return true, and because it is virtual, the check
        /// sees the runtime type even through a MonitoringSchedule reference.
        /// </summary>
        public virtual bool IsCompletenessChecker { get; }

        public DateTime? LastVisit { get; set; }

        public bool MicroVisit { get; set; }

        public string MissingSampleMessage { get; set; }

        public string MissingSampleSubject { get; set; }

        public string MissingResultsMessage { get; set; }

        public string MissingResultsSubject { get; set; }

        public string Name { get; set; }

        public DateTime? NextVisit { get; set; }

        public bool? NextVisitManual { get; set; }

        /// <summary>
        /// The three offsets are bytes (0 to 255) and all start at 1. The type itself does not
        /// limit them to valid days or weeks.
        /// </summary>
        public byte OffsetDayOfMonth { get; set; } = 1;

        public byte OffsetDayOfWeek { get; set; } = 1;

        public byte OffsetWeek { get; set; } = 1;

        public int? ParentId { get; set; }

        public double PercentageToComplete { get; set; }

        public string ProjectNumber { get; set; }

        public ICollection<SampleTypeInheritedItem> QAQCBlanks { get; } = [];

        public ICollection<SampleTypeInheritedItem> QAQCReplicates { get; } = [];

        /// <summary>
        /// ReminderDelay and SampleDelay default to one day. Unlike AnalysisDelay they are
        /// non-nullable, so they can be changed but not cleared.
        /// </summary>
        public double ReminderDelay { get; set; } = 1;

        public FrequencyUnit ReminderDelayUnits { get; set; } = FrequencyUnit.Days;

        public string ReminderMessage { get; set; }

        public string ReminderSubject { get; set; }

        public string SampleMatrix { get; set; }

        public bool SampleReference { get; set; }

        public double SampleDelay { get; set; } = 1;

        public FrequencyUnit SampleDelayUnits { get; set; } = FrequencyUnit.Days;

        public ICollection<SamplePointInheritedItem> SamplePoints { get; } = [];

        public ICollection<InheritedItem> SamplePointGroups { get; } = [];

        public bool SendReminder { get; set; }

        public bool SendStatusReport { get; set; }

        public bool SendMissingResults { get; set; }

        public bool SendMissingSamples { get; set; }

        public bool SendSamplingComplete { get; set; }

        /// <summary>
        /// These two texts start as empty strings, while the other message and subject texts start
        /// null, so a check for missing text must handle both.
        /// </summary>
        public string SendSamplingCompleteMessage { get; set; } = string.Empty;

        public string SendSamplingCompleteSubject { get; set; } = string.Empty;

        /// <summary>
        /// Non-nullable, so an unset start reads as DateTime.MinValue.
        /// </summary>
        public DateTime Start { get; set; }

        public StatusState Status { get; set; }

        /// <summary>
        /// Unlike the other delays, this is an int with no default, and both it and its unit start
        /// null.
        /// </summary>
        public int? StatusReportDelay { get; set; }

        public FrequencyUnit? StatusReportDelayUnits { get; set; }

        public string StatusReportMessage { get; set; }

        public string StatusReportSubject { get; set; }

        public ICollection<OrderedInheritedItem> SampleTemplates { get; } = [];

        public ICollection<InheritedItem> SampleTypes { get; } = [];

        public ICollection<InheritedItem> Sites { get; } = [];

        public DateTime Update { get; set; }

        public int UpdateUserId { get; set; }

        public string UpdateUsername { get; set; }

        public bool UsePercentageForReplicates { get; set; }

        public GridMode VariableManagementMode { get; set; }

        public ICollection<InheritedItem> Variables { get; } = [];

        public ICollection<InheritedItem> VariableSuites { get; } = [];
    }
}
