/*
 * Picture layer settings: display and file names, the sPictureBase64 string, visibility and
 * opacity, bottom-left and top-right corner coordinates, dpHeight and dpWidth, and a deleteLayer
 * integer.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Mapping
{
    public class PictureLayerRequest
    {
        public string sFileDisplay { get; set; }
        public bool bVisible { get; set; }
        public double dOpacity { get; set; }
        public int deleteLayer { get; set; }
        public double dxBottomLeft { get; set; }
        public double dyBottomLeft { get; set; }
        public double dxTopRight { get; set; }
        public double dyTopRight { get; set; }
        public double dpHeight { get; set; }
        public double dpWidth { get; set; }
        public string sFileName { get; set; }
        public string sPictureBase64 { get; set; }
    }
}
