/*
 * Entity for tblVariableHistory, where each row holds a snapshot of one variable's settings:
 * names, unit, physical range, decimal places, CAS number, five user-defined text fields, type,
 * status and colour. Each snapshot is stamped with the updating user and time, and lVariableID
 * ties it to the variable.
 */
namespace RENBEBEX.DAL
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblVariableHistory")]
  public partial class tblVariableHistory
  {
    [Key]
    public int lVariableHistoryID { get; set; }

    public int lVariableID { get; set; }

    [StringLength(1000)]
    public string sLongName { get; set; }

    [StringLength(1000)]
    public string sShortName { get; set; }

    public int lUpdateUserID { get; set; }

    public DateTime? dtUpdate { get; set; }

    /// <summary>
    /// The multiplier and the physical range are nullable, so a snapshot may store no value for
    /// them.
    /// </summary>
    public double? dLessThanMultiplier { get; set; }

    public double? dPhysicalMin { get; set; }

    public double? dPhysicalMax { get; set; }

    /// <summary>
    /// Unlike most ids here, the unit id is non-nullable and defaults to 0 when unset.
    /// </summary>
    public int lUnitID { get; set; }

    public int? lDecimalPlaces { get; set; }

    [StringLength(1000)]
    public string sComment { get; set; }

    /// <summary>
    /// The delete flag is an int here, not a bool, so callers compare it numerically.
    /// </summary>
    public int bDeleted { get; set; }

    public bool bPreset { get; set; }

    [StringLength(100)]
    public string sCASNumber { get; set; }

    /// <summary>
    /// These five fields share one 100-character limit.
    /// </summary>
    [StringLength(100)]
    public string sUDF1 { get; set; }

    [StringLength(100)]
    public string sUDF2 { get; set; }

    [StringLength(100)]
    public string sUDF3 { get; set; }

    [StringLength(100)]
    public string sUDF4 { get; set; }

    [StringLength(100)]
    public string sUDF5 { get; set; }

    public bool? bKey { get; set; }

    public int? iVariableTypeID { get; set; }

    public byte? lStatusID { get; set; }

    [StringLength(20)]
    public string sColour { get; set; }
  }
}
