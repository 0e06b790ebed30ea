/*
 * Full details of one scheduled task: its schedule (start, stop, frequency and unit), linkage to
 * another task with an offset, assigned and escalation contacts, report and export settings, email
 * texts, skip rules and a delay. Many ids and settings are nullable ints, so null means no value
 * rather than zero. Folders and Documents are get-only lists that start empty, while Recipients is
 * set from outside.
 */
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Contacts;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.ScheduledTasks
{
    public class ScheduledTaskResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public int? AssignedContactId { get; set; }
        public string Name { get; set; }
        public string Details { get; set; }
        public int? LinkedScheduledTaskId { get; set; }
        public StatusState Status { get; set; }
        public bool IsNonRecurring { get; set; }
        public bool HasPredefinedStartDate { get; set; }
        public bool HasPredefinedEndDate { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? StopDate { get; set; }
        public int? Frequency { get; set; }
        public FrequencyUnit FrequencyUnit { get; set; }
        public DestinationContentType ContentType { get; set; }
        public ReportFormat ReportFormat { get; set; }
        public string Report { get; set; }
        public string BaseFileLocation { get; set; }
        public int? DestinationType { get; set; }
        public string EmailBody { get; set; }
        public string EmailSubject { get; set; }
        public int? EscalationContactId { get; set; }
        public string EscalationSubject { get; set; }
        public string EscalationMessage { get; set; }
        public string ExportFileName { get; set; }
        public string ExportId { get; set; }
        public int? FileOverwriteMode { get; set; }
        public bool IsDefaultEmailTemplate { get; set; }
        public bool? IsTaskTracking { get; set; }
        /// <summary>
        /// The linked-task offset is split across three values, a double amount, a byte type and an
        /// int unit id; none is nullable, so each defaults to zero.
        /// </summary>
        public double LinkedTaskOffset { get; set; }
        public byte LinkedTaskOffsetType { get; set; }
        public int LinkedTaskOffsetUnitId { get; set; }
        /// <summary>
        /// Unlike Folders and Documents, Recipients has a setter and no initialiser, so it stays
        /// null until assigned.
        /// </summary>
        public IEnumerable<ContactResponse> Recipients { get; set; }
        public int? SelectionId { get; set; }
        public string SelectionName { get; set; }
        public bool SkipNoBreaches { get; set; }
        public bool SkipNoData { get; set; }
        public bool SkipNoNewData { get; set; }
        public double? TaskDelay { get; set; }
        public int? TaskDelayUnits { get; set; }
        /// <summary>
        /// A list of int-to-string pairs rather than a dictionary, so it keeps order and allows a
        /// key to repeat.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Folders { get; } 
            = new List<KeyValuePair<int, string>>();
        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
    }
}
