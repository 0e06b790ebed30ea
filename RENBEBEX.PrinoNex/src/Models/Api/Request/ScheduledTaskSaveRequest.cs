/*
 * Holds a scheduled task's settings for saving: identity and name, content and destination, email
 * and escalation text, recurrence, start and stop dates, linked-task offsets and skip conditions.
 * Nullable members let a request leave a value out. Plain members keep their defaults, such as 0,
 * false or the enum's zero value, when unset. Only DocumentIds starts as an empty list; FolderIds
 * and Recipients stay null until assigned.
 */
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Enums.System;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request
{
    public class ScheduledTaskSaveRequest
    {
        public int Id { get; set; }

        public int? AssignedContactId { get; set; }

        public string BaseFileLocation { get; set; }

        public DestinationContentType ContentType { get; set; }

        public int? DestinationType { get; set; }

        public string Details { get; set; }

        /// <summary>
        /// Starts as an empty list, so code that enumerates it without a null check sees no
        /// documents rather than null.
        /// </summary>
        public IEnumerable<int> DocumentIds { get; set; } = new List<int>();

        public string EmailBody { get; set; }

        public string EmailSubject { get; set; }

        public int? EscalationContactId { get; set; }

        public string EscalationMessage { get; set; }

        public string EscalationSubject { get; set; }

        public string ExportId { get; set; }

        public string ExportFileName { get; set; }

        public int? FileOverwriteMode { get; set; }

        public IEnumerable<int> FolderIds { get; set; }

        public int? Frequency { get; set; }

        public FrequencyUnit FrequencyUnit { get; set; }

        /// <summary>
        /// These flags sit beside the nullable StartDate and StopDate, which carry the dates
        /// themselves.
        /// </summary>
        public bool HasPredefinedEndDate { get; set; }

        public bool HasPredefinedStartDate { get; set; }

        public bool IsDefaultEmailTemplate { get; set; }

        public bool IsNonRecurring { get; set; }

        public bool? IsTaskTracking { get; set; }

        public int? LinkedScheduledTaskId { get; set; }

        /// <summary>
        /// The offset is a double read together with a byte offset type and an int unit id, so its
        /// meaning depends on both of those.
        /// </summary>
        public double LinkedTaskOffset { get; set; }

        public byte LinkedTaskOffsetType { get; set; }

        public int LinkedTaskOffsetUnitId { get; set; }

        public string Name { get; set; }

        public IEnumerable<int> Recipients { get; set; }

        public string Report { get; set; }

        public ReportFormat ReportFormat { get; set; }

        public int? SelectionId { get; set; }

        public bool SkipNoBreaches { get; set; }

        public bool SkipNoData { get; set; }

        public bool SkipNoNewData { get; set; }

        public StatusState Status { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? StopDate { get; set; }

        public double? TaskDelay { get; set; }

        public int? TaskDelayUnits { get; set; }
    }
}
