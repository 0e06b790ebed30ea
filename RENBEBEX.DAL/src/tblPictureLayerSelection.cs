/*
 * Maps tblPictureLayerSelection: places a picture layer in a selection with visibility, opacity
 * and a deletion value; both IDs are nullable, so a row may lack either.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblPictureLayerSelection")]
    public partial class tblPictureLayerSelection
    {
        [Key]
        public int ID { get; set; }

        public int? lPictureID { get; set; }

        public int? lSelectionID { get; set; }

        public bool? bVisible { get; set; }

        public double? dOpacity { get; set; }

        public int? bDeleted { get; set; }

        public virtual tblPictureLayer tblPictureLayer { get; set; }
    }
}
