/*
 * Maps tblFilterUdfMapping rows, each pairing a filter id with an lUdfId and a required value of
 * at most 50 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.CustomFiltering;

[Table("tblFilterUdfMapping")]
public class tblFilterUdfMapping
{
    [Key]
    public int lMappingId { get; set; }

    public int lFilterId { get; set; }

    public int lUdfId { get; set; }

    [Required]
    [StringLength(50)]
    public string sValue { get; set; }
}
