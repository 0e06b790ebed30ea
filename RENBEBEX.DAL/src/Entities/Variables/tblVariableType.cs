/*
 * Maps tblVariableType, a named variable type whose ID the caller must supply, because the
 * database does not generate it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Variables;

[Table("tblVariableType")]
public class tblVariableType
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int lTypeID { get; set; }
    [StringLength(200)]
    public string? sType { get; set; }
}
