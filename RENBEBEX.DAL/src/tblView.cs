/*
 * Entity for tblView, holding a saved view with its name, format and query text of up to 5000
 * characters. It also stores a date range given either as fixed start and end times or as a count
 * with a units code. Schedule fields cover start, stop, frequency and its units, and run
 * bookkeeping records the last, next and last scheduled run times, with the next run also kept as
 * text. Every column except the key is nullable.
 */
namespace RENBEBEX.DAL
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblView")]
  public partial class tblView
  {
    [Key]
    public int lViewID { get; set; }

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
    /// At most 5000 characters in the model.
    /// </summary>
    [StringLength(5000)]
    public string sQuery { get; set; }

    public int? lAutoImportID { get; set; }

    /// <summary>
    /// Together with dtRangeStart/dtRangeEnd and lRange/lRangeUnits, these fields describe the data
    /// window.
    /// </summary>
    public int? lDateRange { get; set; }

    public DateTime? dtRangeStart { get; set; }

    public DateTime? dtRangeEnd { get; set; }

    public int? lRange { get; set; }

    public int? lRangeUnits { get; set; }

    public int? lSchedule { get; set; }

    public int? lStart { get; set; }

    public int? lStop { get; set; }

    /// <summary>
    /// The frequency is paired with lFrequencyUnits; the code here does no conversion.
    /// </summary>
    public int? lFrequency { get; set; }

    public int? lFrequencyUnits { get; set; }

    public DateTime? dtScheduleStart { get; set; }

    public DateTime? dtScheduleStop { get; set; }

    public DateTime? dtLastRun { get; set; }

    public DateTime? dtNextRun { get; set; }

    /// <summary>
    /// Text form kept beside dtNextRun, limited to 50 characters.
    /// </summary>
    [StringLength(50)]
    public string sNextRun { get; set; }

    public bool? bManualRun { get; set; }

    public DateTime? dtLastScheduledRun { get; set; }

    public byte? lStatusID { get; set; }
  }
}
