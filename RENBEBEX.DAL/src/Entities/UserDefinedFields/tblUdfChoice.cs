/*
 * Maps tblUdfChoice, one named choice that belongs to the user-defined field given by lUdfId and
 * is reachable through tblUdf.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.UserDefinedFields;

[Table("tblUdfChoice")]
public class tblUdfChoice
{
    [Key]
    public int lUdfChoiceId { get; set; }
    public int lUdfId { get; set; }
    [Required]
    [StringLength(100)]
    public string sName { get; set; } = null!;

    public virtual tblUdf tblUdf { get; set; }
}
