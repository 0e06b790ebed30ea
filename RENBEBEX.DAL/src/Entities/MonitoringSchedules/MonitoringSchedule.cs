/*
 * Maps one monitoring schedule row of tblMonitoringSchedule to a plain entity, with each property
 * bound to a column by its Column attribute rather than by its property name. Most settings come
 * in pairs of a numeric amount and an integer or byte unit code, and both halves must be read
 * together to give a period or delay. The unit codes, status ids and offset options are stored as
 * raw numbers, and nothing here limits them to any range. Many of the same columns also appear on
 * VisitRecord, but not always with the same types.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.MonitoringSchedules;

/// <summary>
/// The Table attribute binds the entity to tblMonitoringSchedule, so renaming the class does not
/// change the table it reads from.
/// </summary>
[Table("tblMonitoringSchedule")]
public class MonitoringSchedule
{
    /// <summary>
    /// This is the primary key, bound to lMonitoringScheduleID; VisitRecord.MonitoringScheduleId
    /// holds values of this key.
    /// </summary>
    [Key]
    [Column("lMonitoringScheduleID")]
    public int Id { get; set; }

    /// <summary>
    /// This is the only string marked Required, so saving fails validation when it is null; it must
    /// also be 100 characters or fewer.
    /// </summary>
    [Column("sName")]
    [StringLength(100)]
    [Required]
    public string Name { get; set; }

    [Column("sComment")]
    [StringLength(1000)]
    public string Comment { get; set; }

    [Column("dtStart")]
    public DateTime Start { get; set; }

    /// <summary>
    /// Frequency is a single integer, while a custom frequency needs both CustomFrequency and
    /// CustomFrequencyUnit, for example 2.5 with some unit code.
    /// </summary>
    [Column("lFrequency")]
    public int? Frequency { get; set; }

    [Column("dCustomFrequency")]
    public double? CustomFrequency { get; set; }

    [Column("lCustomFrequencyUnit")]
    public int? CustomFrequencyUnit { get; set; }

    /// <summary>
    /// Each delay below is a double amount paired with a unit column, so SampleDelay 3 with
    /// SampleDelayUnits 1 means three of whatever unit 1 stands for.
    /// </summary>
    [Column("dSampleDelay")]
    public double? SampleDelay { get; set; }

    [Column("lSampleDelayUnits")]
    public int? SampleDelayUnits { get; set; }

    [Column("dAnalysisDelay")]
    public double? AnalysisDelay { get; set; }

    [Column("lAnalysisDelayUnits")]
    public int? AnalysisDelayUnits { get; set; }

    [Column("dtLastVisit")]
    public DateTime? LastVisit { get; set; }

    [Column("bSampleReference")]
    public bool? SampleReference { get; set; }

    /// <summary>
    /// The flag is nullable, so a null and false should be handled alike by callers that test it.
    /// </summary>
    [Column("bSendReminder")]
    public bool? SendReminder { get; set; }

    [Column("dReminderDelay")]
    public double? ReminderDelay { get; set; }

    [Column("lReminderDelayUnits")]
    public int? ReminderDelayUnits { get; set; }

    [Column("bSendStatusReport")]
    public bool? SendStatusReport { get; set; }

    [Column("dStatusReportDelay")]
    public double? StatusReportDelay { get; set; }

    [Column("lStatusReportDelayUnits")]
    public int? StatusReportDelayUnits { get; set; }

    /// <summary>
    /// Rows are flagged as deleted through this column rather than removed, and the flag is
    /// nullable.
    /// </summary>
    [Column("bDeleted")]
    public bool? Deleted { get; set; }

    [Column("bSendMissingResults")]
    public bool? SendMissingResults { get; set; }

    /// <summary>
    /// Unlike the nullable SendMissingResults above, this flag is non-nullable, so the column
    /// cannot come back as null.
    /// </summary>
    [Column("bSendMissingSamples")]
    public bool SendMissingSamples { get; set; }

    [Column("bInactive")]
    public bool? Inactive { get; set; }

    [Column("lAutoReactivationContactID")]
    public int? AutoReactivationContactId { get; set; }


    [Column("dtAutoReactivation")]
    public DateTime? AutoReactivation { get; set; }

    /// <summary>
    /// NextVisitManual and NextVisit are separate columns, and nothing here keeps them in step.
    /// </summary>
    [Column("bNextVisitManual")]
    public bool? NextVisitManual { get; set; }

    [Column("dtNextVisit")]
    public DateTime? NextVisit { get; set; }

    [Column("dPercentageToComplete")]
    public double? PercentageToComplete { get; set; }

    [Column("sProjectNumber")]
    [StringLength(50)]
    public string ProjectNumber { get; set; }

    [Column("bFastTrack")]
    public bool? FastTrack { get; set; }

    [Column("sSampleMatrix")]
    [StringLength(50)]
    public string SampleMatrix { get; set; }

    [Column("bHazardous")]
    public bool? Hazardous { get; set; }

    [Column("bAdHoc")]
    public bool? IsAdHoc { get; set; }

    [Column("bManageSuites")]
    public bool? ManageSuites { get; set; }

    [Column("bManualVariables")]
    public bool? ManualVariables { get; set; }

    [Column("bAutoCreateSampleRefs")]
    public bool AutomaticSampleRefs { get; set; }

    /// <summary>
    /// The status id is a non-nullable byte here, while VisitRecord.StatusId on the same column
    /// name is nullable.
    /// </summary>
    [Column("lStatusID")]
    public byte StatusId { get; set; }

    [Column("lUpdateUserID")]
    public int? UpdateUserId { get; set; }

    [Column("dtUpdate")]
    public DateTime? Update { get; set; }

    [Column("bManageTestCosts")]
    public bool? ManageTestCosts { get; set; }

    [Column("bAllSampleTypes")]
    public bool? AllSampleTypes { get; set; }

    [Column("bMicroVisit")]
    public bool? MicroVisit { get; set; }

    /// <summary>
    /// The property name differs from its column bReplicatePercentage, so queries written as raw
    /// SQL must use the column name.
    /// </summary>
    [Column("bReplicatePercentage")]
    public bool? UsePercentageForReplicates { get; set; }

    [Column("bExpectAllSampleTypes")]
    public bool? ExpectAllSampleTypes { get; set; }

    [Column("sReminderMessage")]
    public string ReminderMessage { get; set; }

    [Column("sReminderSubject")]
    public string ReminderSubject { get; set; }

    [Column("sMissingSampleMessage")]
    public string MissingSampleMessage { get; set; }

    [Column("sMissingSampleSubject")]
    public string MissingSampleSubject { get; set; }

    [Column("sMissingResultsMessage")]
    public string MissingResultsMessage { get; set; }

    [Column("sMissingResultsSubject")]
    public string MissingResultsSubject { get; set; }

    [Column("sStatusReportMessage")]
    public string StatusReportMessage { get; set; }

    [Column("sStatusReportSubject")]
    public string StatusReportSubject { get; set; }

    [Column("bAssignedDateFromPreviousVisit")]
    public bool AssignedDateFromPreviousVisit { get; set; }

    [Column("bCompletenessChecker")]
    public bool CompletenessChecker { get; set; }

    [Column("dDataFrequency")]
    public double? DataFrequency { get; set; }

    [Column("yDataFrequencyUnit")]
    public byte? DataFrequencyUnit { get; set; }

    [Column("dImportDelay")]
    public double? ImportDelay { get; set; }

    [Column("yImportDelayUnit")]
    public byte? ImportDelayUnit { get; set; }

    /// <summary>
    /// This self-reference holds another schedule's key, but no navigation property or foreign key
    /// attribute is declared for it.
    /// </summary>
    [Column("lParentMonitoringScheduleID")]
    public int? ParentMonitoringScheduleId { get; set; }

    /// <summary>
    /// These four bytes hold an offset option and its day of month, day of week and week values as
    /// plain numbers, with no range enforced here.
    /// </summary>
    [Column("yInitialDateOffsetOption")]
    public byte InitialOffset { get; set; }

    [Column("yOffsetDayOfMonth")]
    public byte OffsetDayOfMonth { get; set; }

    [Column("yOffsetDayOfWeekID")]
    public byte OffsetDayOfWeek { get; set; }

    [Column("yOffsetWeek")]
    public byte OffsetWeek { get; set; }

    [Column("bSendSamplingComplete")]
    public bool SendSamplingComplete { get; set; }

    /// <summary>
    /// This message and subject go with the SendSamplingComplete flag and carry no length limit.
    /// </summary>
    [Column("sSamplingCompleteMessage")]
    public string SendSamplingCompleteMessage { get; set; }

    [Column("sSamplingCompleteSubject")]
    public string SendSamplingCompleteSubject { get; set; }
}
