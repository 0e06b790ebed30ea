/*
 * Maps tblFilter: a named filter of up to 50 characters for an object type, owned by a Guid,
 * optionally public, with its definition kept as unbounded required text in sFilterInfo.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblFilter")]
    public partial class tblFilter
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
}
