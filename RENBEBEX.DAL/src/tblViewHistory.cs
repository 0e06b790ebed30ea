/*
 * Entity for tblViewHistory, whose columns match tblView's one for one. It adds its own key,
 * lViewHistoryID, and a nullable lViewID pointing at the view, so each row is a full snapshot of a
 * view's definition, range, schedule and run times. Field lengths equal tblView's, so any tblView
 * value fits here unchanged.
 */
namespace RENBEBEX.DAL
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblViewHistory")]
  public partial class tblViewHistory
  {
    /// <summary>
    /// This key identifies the snapshot, while the view's own id is held in lViewID.
    /// </summary>
    [Key]
    public int lViewHistoryID { get; set; }

    /// <summary>
    /// The view id is nullable here, although it is the key in tblView.
    /// </summary>
    public int? lViewID { get; set; }

    [StringLength(50)]
    public string sView { get; set; }

    [StringLength(1000)]
    public string sComment { get; set; }

    public int? lUpdateUserID { get; set; }

    public DateTime? dtUpdate { get; set; }

    public bool? bDeleted { get; set; }

    [StringLength(20)]
    public string sViewFormat { get; set; }

    /// <summary>
    /// Same 5000-character limit as tblView.sQuery, so snapshots of that field never truncate.
    /// </summary>
    [StringLength(5000)]
    public string sQuery { get; set; }

    public int? lAutoImportID { get; set; }

    public int? lDateRange { get; set; }

    public DateTime? dtRangeStart { get; set; }

    public DateTime? dtRangeEnd { get; set; }

    public int? lRange { get; set; }

    public int? lRangeUnits { get; set; }

    public int? lSchedule { get; set; }

    public int? lStart { get; set; }

    public int? lStop { get; set; }

    public int? lFrequency { get; set; }

    public int? lFrequencyUnits { get; set; }

    public DateTime? dtScheduleStart { get; set; }

    public DateTime? dtScheduleStop { get; set; }

    public DateTime? dtLastRun { get; set; }

    public DateTime? dtNextRun { get; set; }

    [StringLength(50)]
    public string sNextRun { get; set; }

    public bool? bManualRun { get; set; }

    public DateTime? dtLastScheduledRun { get; set; }

    public byte? lStatusID { get; set; }
  }
}
