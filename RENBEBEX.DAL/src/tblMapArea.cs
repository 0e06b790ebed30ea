/*
 * Maps tblMapArea: a named, coloured area of some type owned by an int ID, with coordinates as
 * unbounded text, removed, deleted, visible and fill flags, opacity, and optional links to a
 * selection, a UDF group and a sample point.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// Unlike most classes here this one is not partial, so it cannot be extended in another file.
    /// </summary>
    [Table("tblMapArea")]
    public class tblMapArea
    {
        public int Id { get; set; }

        [Required]
        [StringLength(200)]
        public string sName { get; set; }

        public int lOwnerId { get; set; }

        public int? lSelectionId { get; set; }

        [Required]
        [StringLength(50)]
        public string sColour { get; set; }

        [Required]
        [StringLength(50)]
        public string sType { get; set; }

        public string? sCoordinates { get; set; }

        public bool bRemoved { get; set; }

        public bool? bDeleted { get; set; }

        public bool bVisible { get; set; }

        public bool bFillArea { get; set; }

        public double dOpacity { get; set; }

        public int? lUserDefinedFieldGroupId { get; set; }

        public virtual tblUdfGroup? tblUdfGroup { get; set; }

        public int? lSamplePointID { get; set; }
    }
}
