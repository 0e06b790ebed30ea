/*
 * Entity Framework entity for tblVisitRecord, holding one visit's name, planned, revised and
 * actual dates, delay, reminder and report settings with unit codes, and status and progress
 * fields. It also holds two virtual collections, checkouts and sample types. The constructor
 * starts both collections as empty hash sets so a new record can take children before saving, and
 * the database computes the delete flag.
 */
namespace RENBEBEX.DAL
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Diagnostics.CodeAnalysis;

  using RENBEBEX.DAL.Gateway;

  [Table("tblVisitRecord")]
  public partial class tblVisitRecord
  {
    /// <summary>
    /// CA2214 is suppressed because the constructor assigns virtual properties that a derived proxy
    /// may override.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public tblVisitRecord()
    {
      // Empty sets rather than null, so callers can call Add on a new instance at once.
      this.tblVisitRecord_Checkouts = new HashSet<tblVisitRecord_Checkouts>();
      this.tblSampleTypes = new HashSet<tblSampleType>();
    }

    [Key]
    public int lVisitRecordID { get; set; }

    public int? lMonitoringScheduleID { get; set; }

    /// <summary>
    /// Required keeps the name non-null, with a maximum of 100 characters.
    /// </summary>
    [Required]
    [StringLength(100)]
    public string sName { get; set; }

    [StringLength(1000)]
    public string sComment { get; set; }

    public DateTime? dtPlanned { get; set; }

    public DateTime? dtActual { get; set; }

    /// <summary>
    /// Each delay value pairs with the units field that follows it, and both are stored as given.
    /// </summary>
    public double? dSampleDelay { get; set; }

    public int? lSampleDelayUnits { get; set; }

    public double? dAnalysisDelay { get; set; }

    public int? lAnalysisDelayUnits { get; set; }

    public bool? bSampleReference { get; set; }

    public int? lSendReminder { get; set; }

    public double? dReminderDelay { get; set; }

    public int? lReminderDelayUnits { get; set; }

    public int? lSendStatusReport { get; set; }

    public double? dStatusReportDelay { get; set; }

    public int? lStatusReportDelayUnits { get; set; }

    /// <summary>
    /// Computed makes EF omit bDeleted from inserts and updates and read back the database value
    /// after saving, so a value set in code is not written.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
    public bool? bDeleted { get; set; }

    public int? lSendMissingResults { get; set; }

    public int? lSendMissingSamples { get; set; }

    public int? lStatus { get; set; }

    /// <summary>
    /// Stored as a nullable double; the range is not enforced here.
    /// </summary>
    public double? dPercentageComplete { get; set; }

    public bool? bSamplesRecorded { get; set; }

    public DateTime? dtRevisedPlannedDate { get; set; }

    public DateTime? dtCheckedLast { get; set; }

    [StringLength(50)]
    public string sProjectNumber { get; set; }

    public bool? bFastTrack { get; set; }

    [StringLength(50)]
    public string sSampleMatrix { get; set; }

    public bool? bHazardous { get; set; }

    public bool? bAdHoc { get; set; }

    public bool? bManageSuites { get; set; }

    public bool? bManualVariables { get; set; }

    public byte? lStatusID { get; set; }

    public int? lUpdateUserID { get; set; }

    public DateTime? dtUpdate { get; set; }

    public bool? bManageTestCosts { get; set; }

    public bool? bAllSampleTypes { get; set; }

    public bool? bMicroVisit { get; set; }

    public bool? bReplicatePercentage { get; set; }

    [StringLength(50)]
    public string sVisitRef { get; set; }

    public bool? bExpectAllSampleTypes { get; set; }

    public DateTime? dtLabReceived { get; set; }

    public DateTime? dtComplete { get; set; }

    public bool? bCompletenessChecker { get; set; }

    public double? dDataFrequency { get; set; }

    /// <summary>
    /// Unit codes for these frequency and delay pairs are bytes, unlike the int unit fields above.
    /// </summary>
    public byte? yDataFrequencyUnit { get; set; }

    public double? dImportDelay { get; set; }

    public byte? yImportDelayUnit { get; set; }

    /// <summary>
    /// Virtual for proxy lazy loading; the public setter is why CA2227 is suppressed.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public virtual ICollection<tblVisitRecord_Checkouts> tblVisitRecord_Checkouts { get; set; }

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public virtual ICollection<tblSampleType> tblSampleTypes { get; set; }
  }
}
