/*
 * Describes a picture layer placed on a map by its bottom-left and top-right corners, with its
 * image and file names carried as strings, and deleteLayer is an int rather than a bool.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Mapping;

public class PictureLayerRequest
{
	public string? sFileDisplay { get; set; }
	public bool bVisible { get; set; }
	public double dOpacity { get; set; }
	public int deleteLayer { get; set; }
	public double dxBottomLeft { get; set; }
	public double dyBottomLeft { get; set; }
	public double dxTopRight { get; set; }
	public double dyTopRight { get; set; }
	public double dpHeight { get; set; }
	public double dpWidth { get; set; }
	public string? sFileName { get; set; }
	public string? sPictureBase64 { get; set; }
}
