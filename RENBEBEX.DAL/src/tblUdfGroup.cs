/*
 * Maps a named user-defined field group for an object type. The constructor creates its map-area
 * and field-link collections, so a new group starts with empty, non-null sets. Both collections
 * have setters and can be replaced.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL
{
    [Table("tblUdfGroup")]
    public class tblUdfGroup
    {
        public tblUdfGroup()
        {
            tblMapAreas = new HashSet<tblMapArea>();
            tblUdfGroup_Udf = new HashSet<RENBEBEX.DAL.Entities.tblUdfGroup_Udf>();
        }

        [Key]
        public int lUdfGroupId { get; set; }

        [Required]
        [StringLength(100)]
        public string sName { get; set; }

        public int lObjectTypeId { get; set; }

        public int lStatusId { get; set; }

        public virtual ICollection<tblMapArea> tblMapAreas { get; set; }

        public virtual ICollection<RENBEBEX.DAL.Entities.tblUdfGroup_Udf> tblUdfGroup_Udf { get; set; }
    }
}
