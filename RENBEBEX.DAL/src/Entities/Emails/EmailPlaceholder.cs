/*
 * Maps rows of tlkpEmailPlaceholder, each pairing a Key of up to 20 characters with a Value of up
 * to 30 and a description.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Emails;

[Table("tlkpEmailPlaceholder")]
public class EmailPlaceholder
{
    [Column("Id")]
    [Key]
    public int Id { get; set; }

    [Column("sKey")]
    [StringLength(20)]
    public string? Key { get; set; }

    [Column("sValue")]
    [StringLength(30)]
    public string? Value { get; set; }

    /// <summary>
    /// Starts as null despite its non-nullable type, so it must be set before saving.
    /// </summary>
    [Column("sDescription")]
    [StringLength(250)]
    public string Description { get; set; } = default!;
}
