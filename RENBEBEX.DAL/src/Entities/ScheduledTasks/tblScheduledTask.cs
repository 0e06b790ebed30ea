/*
 * Maps tblScheduledTask, a stored job definition with three parts. Its start, stop, frequency and
 * linked-task offset fields set when it runs, its report, content, format and export file fields
 * set what it produces, and its file location and email fields set where the output goes. It links
 * to the user who last updated it and to folder and email-address join rows. The folder collection
 * is get-only and created in the constructor, while the email-address collection can also be
 * replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Contacts;
using RENBEBEX.DAL.Entities.Users;

namespace RENBEBEX.DAL.Entities.ScheduledTasks
{
    [Table("tblScheduledTask")]
    public class tblScheduledTask
    {
        /// <summary>
        /// Both join collections start empty so a new task can be filed into folders and given
        /// recipients before it is saved.
        /// </summary>
        public tblScheduledTask()
        {
            tblScheduledTaskFolder_ScheduledTasks = new HashSet<tblScheduledTaskFolder_ScheduledTask>();
            tblScheduledTask_EmailAddresses = new HashSet<tblScheduledTask_EmailAddress>();
        }

        [Key]
        public int lScheduledTaskID { get; set; }

        public int? lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        public bool? bDeleted { get; set; }

        public bool bNonRecurring { get; set; }

        public bool bStartFromFixedDate { get; set; }

        public bool bStopAtFixedDate { get; set; }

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

        public DateTime? dtLastRun { get; set; }

        public bool? bSkipIfNoData { get; set; }

        public bool? bSkipIfNoThresholds { get; set; }

        public DateTime? dtLatestData { get; set; }

        public bool? bSkipIfNoNewData { get; set; }
        public double? dLabExportRange { get; set; }
        /// <summary>
        ///  1 hours or 2 days
        /// </summary>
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
        /// <summary>
        /// Optional link to another task. The three offset fields below are not nullable, so they
        /// hold 0 when they are not set.
        /// </summary>
        public int? lLinkedScheduledTaskID { get; set; }


        public byte yLinkedTaskOffsetType { get; set; }


        public double dLinkedTaskOffset { get; set; }


        public int lLinkedTaskOffsetUnitId { get; set; }

        /// <summary>
        /// Required with empty strings allowed: validation accepts "" but rejects null, and the
        /// column is mapped as not nullable.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(200)]
        public string sExportFileName { get; set; }

        /// <summary>
        /// Ties UpdateUser to the nullable lUpdateUserID, so the relationship is optional and the
        /// navigation is null when no user id is stored.
        /// </summary>
        [ForeignKey("lUpdateUserID")]
        public virtual tblUser UpdateUser { get; set; }

        public virtual ICollection<tblScheduledTask_EmailAddress> tblScheduledTask_EmailAddresses { get; set; }

        public virtual ICollection<tblScheduledTaskFolder_ScheduledTask> tblScheduledTaskFolder_ScheduledTasks { get; }
    }
}
