/*
 * Maps tblVariable: a measured variable's names, limits, unit, decimal places, comment, order,
 * flags, CAS number, five free-text slots, type, status and colour, with the Unit it refers to.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Variables;

[Table("tblVariable")]
public class tblVariable
{
    [Key]
    public int lVariableID { get; set; }
    [StringLength(1000)]
    public string? sLongName { get; set; }
    [StringLength(1000)]
    public string? sShortName { get; set; }
    public int lUpdateUserID { get; set; }
    public DateTime? dtUpdate { get; set; }
    public double? dLessThanMultiplier { get; set; }
    public double? dPhysicalMin { get; set; }
    public double? dPhysicalMax { get; set; }
    /// <summary>
    /// ForeignKey names the tblUnit navigation, so lUnitID holds a Unit.Id and the unit loads
    /// through that navigation; null means no unit.
    /// </summary>
    [ForeignKey("tblUnit")]
    [Column("lUnitID")]
    public int? lUnitID { get; set; }
    public int? lDecimalPlaces { get; set; }
    [StringLength(1000)]
    public string? sComment { get; set; }
    /// <summary>
    /// The database computes this column, so values set in code are not written on insert or
    /// update.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
    public bool bDeleted { get; set; }
    public int? lOrder { get; set; }
    public bool bPreset { get; set; }
    [StringLength(100)]
    public string? sCASNumber { get; set; }
    /// <summary>
    /// These are five fixed free-text slots, each up to 100 characters long.
    /// </summary>
    [StringLength(100)]
    public string? sUDF1 { get; set; }
    [StringLength(100)]
    public string? sUDF2 { get; set; }
    [StringLength(100)]
    public string? sUDF3 { get; set; }
    [StringLength(100)]
    public string? sUDF4 { get; set; }
    [StringLength(100)]
    public string? sUDF5 { get; set; }
    public bool? bKey { get; set; }
    public int? iVariableTypeID { get; set; }
    public byte? lStatusID { get; set; }
    [StringLength(20)]
    public string? sColour { get; set; }
    public virtual Unit? tblUnit { get; set; }
}
