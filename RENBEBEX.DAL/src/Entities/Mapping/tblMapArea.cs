/*
 * Entity row for a named, coloured map shape owned by lOwnerId, with its coordinates, display
 * settings and optional links to a selection, a user-defined field group and a sample point.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.UserDefinedFields;


namespace RENBEBEX.DAL.Entities.Mapping
{
    [Table("tblMapArea")]
    public partial class tblMapArea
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

        /// <summary>
        /// No length limit, unlike sName, sColour and sType, which are required and capped.
        /// </summary>
        public string sCoordinates { get; set; }

        public bool bRemoved { get; set; }

        /// <summary>
        /// Nullable, unlike bRemoved, so null is a third state beside true and false.
        /// </summary>
        public bool? bDeleted { get; set; }

        public bool bVisible { get; set; }

        public bool bFillArea { get; set; }

        public double dOpacity { get; set; }

        public int? lUserDefinedFieldGroupId { get; set; }

        public virtual tblUdfGroup tblUdfGroup { get; set; }

        public int? lSamplePointID { get; set; }
    }
}
