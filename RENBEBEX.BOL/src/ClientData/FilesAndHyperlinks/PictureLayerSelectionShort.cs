/*
 * Links a picture layer to a selection with optional visibility and opacity, plus a non-nullable
 * deleted flag that defaults to false.
 */
namespace RENBEBEX.BOL.ClientData.FilesAndHyperlinks
{
    public class PictureLayerSelectionShort
    {
        public int? ID { get; set; }
        public int? lPictureLayerID { get; set; }
        public int? lSelectionID { get; set; }
        public bool? bVisible { get; set; }
        public double? dOpacity { get; set; }
        public bool bDeleted { get; set; }
    }
}
