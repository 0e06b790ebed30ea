/*
 * Link row that sets, for each selection, whether a picture layer is visible and at what opacity;
 * both settings and both ids may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Mapping
{
    [Table("tblPictureLayerSelection")]
    public partial class tblPictureLayerSelection
    {
        [Key]
        public int ID { get; set; }

        public int? lPictureLayerID { get; set; }

        public int? lSelectionID { get; set; }

        public bool? bVisible { get; set; }

        public double? dOpacity { get; set; }

        public bool bDeleted { get; set; }

        public virtual tblPictureLayer tblPictureLayer { get; set; }
    }
}
