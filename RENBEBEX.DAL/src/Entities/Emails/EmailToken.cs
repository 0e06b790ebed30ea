/*
 * Maps tblEmailTokens rows that link a placeholder id to an object type, with an optional default
 * text id; all links are plain integers with no navigation properties.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Emails;

[Table("tblEmailTokens")]
public class EmailToken
{
    [Column("Id")]
    [Key]
    public int Id { get; set; }

    [Column("lEmailPlaceholderId")]
    public int EmailPlaceholderId { get; set; }

    [Column("lObjectTypeId")]
    public int ObjectType { get; set; }

    [Column("lDefaultTextId")]
    public int? DefaultTextId { get; set; }
}
