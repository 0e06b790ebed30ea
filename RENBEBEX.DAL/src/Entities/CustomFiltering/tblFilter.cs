/*
 * Maps tblFilter, a saved filter with a required name. Its settings are held as a required string
 * in sFilterInfo, it is owned by the Guid in lOwnerId, and it is shared when bIsPublic is true.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.CustomFiltering;

[Table("tblFilter")]
public class tblFilter
{
    [Key]
    public int lFilterId { get; set; }

    [Required]
    [StringLength(50)]
    public string sName { get; set; }

    public bool bIsPublic { get; set; }

    public int lObjectTypeId { get; set; }

    public Guid lOwnerId { get; set; }

    [Required]
    public string sFilterInfo { get; set; }
}
