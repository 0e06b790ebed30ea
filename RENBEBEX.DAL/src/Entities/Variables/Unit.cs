/*
 * Maps tblUnit; Column attributes keep the database column names separate from the property names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Variables;

[Table("tblUnit")]
public class Unit
{
    [Key]
    [Column("lUnitID")]
    public int Id { get; set; }

    [StringLength(50)]
    [Column("sUnit")]
    public string? Name { get; set; }
    [Column("bDeleted")]
    public bool IsDeleted { get; set; }
    /// <summary>
    /// Not nullable, unlike dtUpdate on the other entities here, so a new Unit holds
    /// DateTime.MinValue until it is set.
    /// </summary>
    [Column("dtUpdate")]
    public DateTime UpdateDate { get; set; }
    [Column("lUpdateUserID")]
    public int? UpdateUserId { get; set; }
}
