/*
 * Maps tblWeb_MDE_VariableOptions, the option texts allowed for a variable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Variables;

[Table("tblWeb_MDE_VariableOptions")]
public class tblWeb_MDE_VariableOptions
{
    /// <summary>
    /// Both properties are marked Key, with Column Order putting lVariableID first, so a row is
    /// identified by the variable and the text together.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("lVariableID", Order = 0)]
    public int lVariableID { get; set; }
    [Key]
    [StringLength(100)]
    [Column("sOptionText", Order = 1)]
    public string? sOptionText { get; set; }
}
