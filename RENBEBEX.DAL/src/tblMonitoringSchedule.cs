/*
 * Maps tblMonitoringSchedule rows defining a monitoring schedule: its start, frequency and delays
 * paired with unit fields, reminder, status-report and missing-data notification settings with
 * their subjects and messages, status flags, and links to sites, sample types, folders, obligation
 * conditions and other schedules. The constructor gives four of the five collection navigations
 * empty HashSets so a new entity can take related rows without null checks.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;

    [Table("tblMonitoringSchedule")]
    public partial class tblMonitoringSchedule
    {
        /// <summary>
        /// CA2214 reports the virtual property setters called below; this attribute silences it for
        /// the constructor only.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblMonitoringSchedule()
        {
            // Sites gets no set here and, being non-virtual, is not lazy-loaded, so it stays null
            // unless assigned or loaded explicitly.
            tblMonitoringSchedule1 = new HashSet<tblMonitoringSchedule>();
            this.tblObligation_ConditionMonitoringSchedule = new HashSet<tblObligation_ConditionMonitoringSchedule>();
            tblSampleTypes = new HashSet<tblSampleType>();
            tblMonitoringScheduleFolders = new HashSet<tblMonitoringScheduleFolder>();
        }

        [Key]
        public int lMonitoringScheduleID { get; set; }

        [Required]
        [StringLength(100)]
        public string sName { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        public DateTime? dtStart { get; set; }

        public int? lFrequency { get; set; }

        public double? dCustomFrequency { get; set; }

        public int? lCustomFrequencyUnit { get; set; }

        /// <summary>
        /// Each delay is a double amount paired with a separate unit field, so 2.5 of some unit
        /// stores 2.5 here and the unit below.
        /// </summary>
        public double? dSampleDelay { get; set; }

        public int? lSampleDelayUnits { get; set; }

        public double? dAnalysisDelay { get; set; }

        public int? lAnalysisDelayUnits { get; set; }

        public DateTime? dtLastVisit { get; set; }

        public bool? bSampleReference { get; set; }

        public bool? bSendReminder { get; set; }

        public double? dReminderDelay { get; set; }

        public int? lReminderDelayUnits { get; set; }

        public bool? bSendStatusReport { get; set; }

        public double? dStatusReportDelay { get; set; }

        public int? lStatusReportDelayUnits { get; set; }

        /// <summary>
        /// Nullable flags like this hold three states; code testing them must decide how null
        /// counts, since null is neither true nor false.
        /// </summary>
        public bool? bDeleted { get; set; }

        public bool? bSendMissingResults { get; set; }

        public bool? bSendMissingSamples { get; set; }

        public bool? bInactive { get; set; }

        public bool? bNextVisitManual { get; set; }

        public DateTime? dtNextVisit { get; set; }

        public double? dPercentageToComplete { get; set; }

        [StringLength(50)]
        public string sProjectNumber { get; set; }

        public bool? bFastTrack { get; set; }

        [StringLength(50)]
        public string sSampleMatrix { get; set; }

        public bool? bHazardous { get; set; }

        public bool? bAdHoc { get; set; }

        public bool? bManageSuites { get; set; }

        public bool? bManualVariables { get; set; }

        public int? lAutomaticSampleRefs { get; set; }

        /// <summary>
        /// Despite its prefix this is a byte, so values range from 0 to 255.
        /// </summary>
        public byte? lStatusID { get; set; }

        public int? lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        public bool? bManageTestCosts { get; set; }

        public bool? bAllSampleTypes { get; set; }

        public bool? bMicroVisit { get; set; }

        public bool? bReplicatePercentage { get; set; }

        public bool? bExpectAllSampleTypes { get; set; }

        /// <summary>
        /// The message and subject texts have no length limit in this mapping.
        /// </summary>
        public string sReminderMessage { get; set; }

        public string sReminderSubject { get; set; }

        public string sMissingSampleMessage { get; set; }

        public string sMissingSampleSubject { get; set; }

        public string sMissingResultsMessage { get; set; }

        public string sMissingResultsSubject { get; set; }

        public string sStatusReportMessage { get; set; }

        public string sStatusReportSubject { get; set; }

        /// <summary>
        /// Unlike the neighbouring flags this one is non-nullable, so it always holds true or false
        /// and starts false on a new object.
        /// </summary>
        public bool bAssignedDateFromPreviousVisit { get; set; }

        public bool? bCompletenessChecker { get; set; }

        public double? dDataFrequency { get; set; }

        /// <summary>
        /// These later unit fields are bytes, while the earlier delay units are ints.
        /// </summary>
        public byte? yDataFrequencyUnit { get; set; }

        public double? dImportDelay { get; set; }

        public byte? yImportDelayUnit { get; set; }

        /// <summary>
        /// No attribute in this class ties this nullable ID to the self-referencing navigations
        /// below.
        /// </summary>
        public int? lParentMonitoringScheduleID { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public ICollection<tblSite> Sites { get; set; }

        /// <summary>
        /// tblMonitoringSchedule1 is a collection and tblMonitoringSchedule2 a single reference,
        /// both pointing at this same type.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblMonitoringSchedule> tblMonitoringSchedule1 { get; set; }

        public virtual tblMonitoringSchedule tblMonitoringSchedule2 { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblObligation_ConditionMonitoringSchedule> tblObligation_ConditionMonitoringSchedule { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblSampleType> tblSampleTypes { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblMonitoringScheduleFolder> tblMonitoringScheduleFolders { get; set; }
    }
}
