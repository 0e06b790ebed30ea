/*
 * Holds the setup of one scheduled task as plain properties: start and stop dates and recurrence,
 * where its output goes and in what format, and email and escalation text. It also holds flags for
 * skipping runs, a link to another task with an offset, and the users and contacts involved. It
 * has no logic, and nothing here checks that related fields agree.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Enums.ScheduledTask;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.ScheduleTask
{
    public class ScheduleTask
    {
        public int Id { get; set; }
        public int? UpdateUserID { get; set; }
        public DateTime? Update { get; set; }
        public string Comment { get; set; }
        public bool? Deleted { get; set; }
        /// <summary>
        /// The HasPredefined flags are separate from the nullable StartDate and StopDate, so a flag
        /// and its date are not kept in step here.
        /// </summary>
        public bool HasPredefinedStartDate { get; set; }
        public bool HasPredefinedEndDate { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? StopDate { get; set; }
        public bool IsNonRecurring { get; set; }
        /// <summary>
        /// Frequency is nullable, but FrequencyUnit is a non-nullable enum that reads its zero
        /// value when unset.
        /// </summary>
        public int? Frequency { get; set; }
        public FrequencyUnit FrequencyUnit { get; set; }
        public int? DestinationType { get; set; }
        public string BaseFileLocation { get; set; }
        public int? OverwriteMode { get; set; }
        public ContentType ContentType { get; set; }
        public ReportFormat ReportFormat { get; set; }
        public string Report { get; set; }
        public string ExportId { get; set; }
        public int? SelectionID { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }
        public string ExportFileName { get; set; }
        public string TaskName { get; set; }
        public DateTime? LastRun { get; set; }
        /// <summary>
        /// The three Skip flags are nullable, so each can be true, false or null.
        /// </summary>
        public bool? SkipNoData { get; set; }
        public bool? SkipNoBreaches { get; set; }
        public DateTime? LatestData { get; set; }
        public bool? SkipNoNewData { get; set; }

        /// <summary>
        /// Data Range is stored in hours and only used with the hourly frequency.
        /// </summary>
        public double? LabExportRange { get; set; }

        /// <summary>
        /// What kind of unit the LabExportRange is.
        /// </summary>
        public int? LabExportRangeUnit { get; set; }
        public int? MonitoringScheduleID { get; set; }
        public Status Status { get; set; }
        public int? AssignedContactId { get; set; }
        public int? EscalationContactId { get; set; }
        public string EscalationSubject { get; set; }
        public string EscalationMessage { get; set; }
        public bool? IsTaskTracking { get; set; }
        /// <summary>
        /// TaskDelay is a double with a separate int unit code in TaskDelayUnits, the same split
        /// the linked-task offset uses.
        /// </summary>
        public double? TaskDelay { get; set; }
        public int? TaskDelayUnits { get; set; }
        public int? LinkedScheduledTaskId { get; set; }

        public DatabaseUser UpdateUser { get; set; }
        public IEnumerable<Contact> Recipients { get; set; }
        /// <summary>
        /// The offset fields are non-nullable even though LinkedScheduledTaskId is nullable, so a
        /// task with no linked task still reads 0 in them.
        /// </summary>
        public double LinkedTaskOffset { get; set; }
        public int LinkedTaskOffsetUnitId { get; set; }
        public byte LinkedTaskOffsetType { get; set; }
    }
}
