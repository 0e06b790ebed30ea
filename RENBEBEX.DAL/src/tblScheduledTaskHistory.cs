/*
 * Entity for tblScheduledTaskHistory. Its rows hold a scheduled task's settings: start and stop,
 * frequency, destination, overwrite mode, report and content choices, email subject and body, skip
 * rules, export range, delay and assignment. The primary key is composite over
 * lScheduledTaskHistoryID, lScheduledTaskID and sExportFileName, and there is a navigation to one
 * tblContact.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblScheduledTaskHistory")]
    public class tblScheduledTaskHistory
    {
        /// <summary>
        /// With several [Key] attributes, Entity Framework takes the key order from Column(Order).
        /// Key values passed to Find must therefore follow the order 0, 1, 2.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int lScheduledTaskHistoryID { get; set; }

        /// <summary>
        /// DatabaseGeneratedOption.None means the database never generates this value, so code must
        /// set lScheduledTaskID before saving.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lScheduledTaskID { get; set; }

        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public bool? bDeleted { get; set; }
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
        public DateTime? dtLastRun { get; set; }
        [StringLength(100)]
        public string sTaskName { get; set; }
        public bool? bSkipIfNoData { get; set; }
        public bool? bSkipIfNoThresholds { get; set; }
        public DateTime? dtLatestData { get; set; }
        public bool? bSkipIfNoNewData { get; set; }
        /// <summary>
        /// Both ranges are stored as a double with a separate int unit code; dTaskDelay pairs with
        /// lTaskDelayUnits the same way.
        /// </summary>
        public double? dLabExportRange { get; set; }
        public int? lLabExportRangeUnit { get; set; }
        public int? lMonitoringScheduleID { get; set; }
        public byte? lStatusID { get; set; }
        public bool? bTaskTracking { get; set; }
        public int? lAssignedUserID { get; set; }
        public double? dTaskDelay { get; set; }
        public int? lTaskDelayUnits { get; set; }
        public int? lAssignedContactID { get; set; }

        /// <summary>
        /// sExportFileName is part of the key, so it must have a value when saved. Two rows that
        /// differ only in file name are distinct, and key values cannot be changed on an entity
        /// already being tracked.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [StringLength(200)]
        public string sExportFileName { get; set; }

        /// <summary>
        /// No property is marked as the foreign key for this navigation, so the linking column
        /// comes from model convention or configuration.
        /// </summary>
        public virtual tblContact tblContact { get; set; }
    }
}
