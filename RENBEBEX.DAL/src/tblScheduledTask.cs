/*
 * Maps a scheduled task row with its timing (start, stop, frequency and unit, non-recurring flag),
 * its output destination and email settings, skip conditions, task-tracking and escalation
 * contacts, and an optional link to another task with an offset. The constructor creates both join
 * collections, so folder and email-address links can be added before the task is saved. The
 * ForeignKey attribute ties UpdateUser to lUpdateUserID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL
{
    [Table("tblScheduledTask")]
    public class tblScheduledTask
    {
        /// <summary>
        /// Creating the HashSets here means neither collection is null on a new entity. The folder
        /// collection has no setter, so this set is the only instance code can give it.
        /// </summary>
        public tblScheduledTask()
        {
            tblScheduledTaskFolder_ScheduledTasks = new HashSet<RENBEBEX.DAL.Entities.tblScheduledTaskFolder_ScheduledTask>();
            tblScheduledTask_EmailAddresses = new HashSet<RENBEBEX.DAL.Entities.tblScheduledTask_EmailAddress>();
        }

        [Key]
        public int lScheduledTaskID { get; set; }

        /// <summary>
        /// Nullable, so with the ForeignKey attribute on UpdateUser, a null here means there is no
        /// related user.
        /// </summary>
        public int? lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        public bool? bDeleted { get; set; }

        public bool bNonRecurring { get; set; }

        public int? lStart { get; set; }

        public int? lStop { get; set; }

        public DateTime? dtStart { get; set; }

        public DateTime? dtStop { get; set; }

        public int? lFrequency { get; set; }

        public int? lFrequencyUnit { get; set; }

        public int? lDestinationType { get; set; }

        [StringLength(1000)]
        public string sBaseFileLocation { get; set; }

        public int? lOverwriteMode { get; set; }

        public int? lContentType { get; set; }

        public int? lReportFormat { get; set; }

        [StringLength(200)]
        public string sReport { get; set; }

        [StringLength(50)]
        public string sContentKey { get; set; }

        public int? lSelectionID { get; set; }

        [StringLength(200)]
        public string sEmailSubject { get; set; }

        [StringLength(4000)]
        public string sEmailBody { get; set; }

        [StringLength(100)]
        public string sTaskName { get; set; }

        /// <summary>
        /// Null until a value is stored, rather than DateTime.MinValue.
        /// </summary>
        public DateTime? dtLastRun { get; set; }

        public bool? bSkipIfNoData { get; set; }

        public bool? bSkipIfNoThresholds { get; set; }

        public DateTime? dtLatestData { get; set; }

        public bool? bSkipIfNoNewData { get; set; }

        public double? dLabExportRange { get; set; }

        public int? lLabExportRangeUnit { get; set; }

        public int? lMonitoringScheduleID { get; set; }

        public byte? lStatusID { get; set; }

        public bool? bTaskTracking { get; set; }

        public int? lAssignedUserID { get; set; }

        public double? dTaskDelay { get; set; }

        public int? lTaskDelayUnits { get; set; }

        public int? lAssignedContactID { get; set; }

        public int? lEscalationContactID { get; set; }

        public string sTaskEscalationSubject { get; set; }

        public string sTaskEscalationMessage { get; set; }

        public int? lLinkedScheduledTaskID { get; set; }

        /// <summary>
        /// The linked-task offset fields are non-nullable, so they hold 0 on a new entity even when
        /// lLinkedScheduledTaskID is null.
        /// </summary>
        public byte yLinkedTaskOffsetType { get; set; }

        public double dLinkedTaskOffset { get; set; }

        public int lLinkedTaskOffsetUnitId { get; set; }

        /// <summary>
        /// Required with AllowEmptyStrings means validation rejects null but accepts "", so a task
        /// with no export file name must hold an empty string. StringLength caps the name at 200
        /// characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(200)]
        public string sExportFileName { get; set; }

        [ForeignKey("lUpdateUserID")]
        public virtual tblUser UpdateUser { get; set; }

        public virtual ICollection<RENBEBEX.DAL.Entities.tblScheduledTask_EmailAddress> tblScheduledTask_EmailAddresses { get; set; }

        /// <summary>
        /// Get-only: the set created in the constructor can be added to or cleared, but it cannot
        /// be replaced.
        /// </summary>
        public virtual ICollection<RENBEBEX.DAL.Entities.tblScheduledTaskFolder_ScheduledTask> tblScheduledTaskFolder_ScheduledTasks { get; }
    }
}
