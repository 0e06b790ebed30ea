/*
 * Maps one visit row of tblVisitRecord, where each visit belongs to a monitoring schedule through
 * MonitoringScheduleId. Many columns repeat the schedule's settings, but the Send columns are
 * nullable integers here, where the schedule uses booleans, so values cannot be copied across
 * without a conversion. Some property names differ from the schedule's names for the same column,
 * so matching should go by the Column attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.MonitoringSchedules
{
    [Table("tblVisitRecord")]
    public class VisitRecord
    {
        /// <summary>
        /// The constructor sets nothing, so every property starts at its default value.
        /// </summary>
        public VisitRecord()
        {

        }

        [Key]
        [Column("lVisitRecordID")]
        public int Id { get; set; }

        /// <summary>
        /// The schedule link is nullable and has no navigation property, so a visit can exist
        /// without a schedule.
        /// </summary>
        [Column("lMonitoringScheduleID")]
        public int? MonitoringScheduleId { get; set; }

        /// <summary>
        /// Saving fails validation when Name is null or longer than 100 characters.
        /// </summary>
        [Column("sName")]
        [StringLength(100)]
        [Required]
        public string Name { get; set; }

        [Column("sComment")]
        [StringLength(1000)]
        public string Comment { get; set; }

        /// <summary>
        /// The visit has three dates: PlannedDate, ActualDate and RevisedPlannedDate further down,
        /// and nothing here ties them together.
        /// </summary>
        [Column("dtPlanned")]
        public DateTime? PlannedDate { get; set; }

        [Column("dtActual")]
        public DateTime? ActualDate { get; set; }

        [Column("dSampleDelay")]
        public double? SampleDelay { get; set; }

        [Column("lSampleDelayUnits")]
        public int? SampleDelayUnits { get; set; }

        [Column("dAnalysisDelay")]
        public double? AnalysisDelay { get; set; }

        [Column("lAnalysisDelayUnits")]
        public int? AnalysisDelayUnits { get; set; }

        /// <summary>
        /// The column name has no type prefix, unlike the other columns in this table.
        /// </summary>
        [Column("SampleReference")]
        public bool? SampleReferenceRequired { get; set; }

        /// <summary>
        /// The Send flags in this entity are nullable integers, not booleans.
        /// </summary>
        [Column("lSendReminder")]
        public int? SendReminder { get; set; }

        [Column("dReminderDelay")]
        public double? ReminderDelay { get; set; }

        [Column("lReminderDelayUnits")]
        public int? ReminderDelayUnits { get; set; }

        [Column("lSendStatusReport")]
        public int? SendStatusReport { get; set; }

        [Column("dStatusReportDelay")]
        public double? StatusReportDelay { get; set; }

        [Column("lStatusReportDelayUnits")]
        public int? StatusReportDelayUnits { get; set; }

        /// <summary>
        /// Computed means Entity Framework never writes this value and reads it back from the
        /// database after saving, so setting IsDeleted in code has no effect on the row.
        /// </summary>
        [Column("bDeleted")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool? IsDeleted { get; set; }

        [Column("lSendMissingResults")]
        public int? SendMissingResults { get; set; }

        [Column("lSendMissingSamples")]
        public int? SendMissingSamples { get; set; }

        [Column("lStatus")]
        public int? Status { get; set; }

        /// <summary>
        /// Two completion figures are kept, one with unapproved data included and one without.
        /// </summary>
        [Column("dPercentageComplete")]
        public double? PercentageComplete { get; set; }

        [Column("dPercentageCompleteIncludingUnapproved")]
        public double? PercentageCompleteIncludingUnapproved { get; set; }

        [Column("bSamplesRecorded")]
        public bool? SamplesRecorded { get; set; }

        [Column("dtRevisedPlannedDate")]
        public DateTime? RevisedPlannedDate { get; set; }

        [Column("dtCheckedLast")]
        public DateTime? LastCheckedOn { get; set; }

        [Column("sProjectNumber")]
        [StringLength(50)]
        public string ProjectNumber { get; set; }

        [Column("bFastTrack")]
        public bool? IsFastTrack { get; set; }

        [Column("sSampleMatrix")]
        [StringLength(50)]
        public string SampleMatrix { get; set; }

        [Column("bHazardous")]
        public bool? IsHazardous { get; set; }

        [Column("bAdHoc")]
        public bool? IsAdHoc { get; set; }

        [Column("bManageSuites")]
        public bool? ManageSuites { get; set; }

        [Column("bManualVariables")]
        public bool? ManualVariables { get; set; }

        /// <summary>
        /// The status id is nullable here, while the schedule's StatusId is not.
        /// </summary>
        [Column("lStatusID")]
        public byte? StatusId { get; set; }

        [Column("lUpdateUserID")]
        public int? UpdateUserId { get; set; }

        [Column("dtUpdate")]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// This maps the same bManageTestCosts column that MonitoringSchedule exposes as
        /// ManageTestCosts.
        /// </summary>
        [Column("bManageTestCosts")]
        public bool? ManageBySampleTemplates { get; set; }

        [Column("bAllSampleTypes")]
        public bool? IncludeAllSampleTypes { get; set; }

        [Column("bMicroVisit")]
        public bool? IsMicroVisit { get; set; }

        [Column("bReplicatePercentage")]
        public bool? UsePercentageForReplicates { get; set; }

        /// <summary>
        /// The visit reference is limited to 50 characters.
        /// </summary>
        [Column("sVisitRef")]
        [StringLength(50)]
        public string VisitRef { get; set; }

        [Column("bExpectAllSampleTypes")]
        public bool? ExpectAllSampleTypes { get; set; }

        [Column("dtLabReceived")]
        public DateTime? LabReceivedOn { get; set; }

        [Column("dtComplete")]
        public DateTime? CompletedOn { get; set; }

        [Column("bCompletenessChecker")]
        public bool? IsCompletenessChecker { get; set; }

        [Column("dDataFrequency")]
        public double? DataFrequency { get; set; }

        [Column("yDataFrequencyUnit")]
        public byte? DataFrequencyUnit { get; set; }

        [Column("dImportDelay")]
        public double? ImportDelay { get; set; }

        [Column("yImportDelayUnit")]
        public byte? ImportDelayUnit { get; set; }

        [Column("lSendSamplingComplete")]
        public int? SendSamplingComplete { get; set; }
    }
}
