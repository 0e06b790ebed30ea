/*
 * Describes a picture layer: its id, optional height and width, the x and y coordinates of its
 * bottom-left and top-right corners, file bytes, display and file names, visibility and optional
 * opacity. The byte array and both strings start empty rather than null, so a newly constructed
 * instance can be read without null checks.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public partial class MapImageResult
{
    public int lPictureLayerID { get; set; }

    public double? dpHeight { get; set; }

    public double? dpWidth { get; set; }

    /// <summary>
    /// The corners are split by axis: dxBottomLeft with dyBottomLeft gives one corner, and
    /// dxTopRight with dyTopRight gives the opposite one.
    /// </summary>
    public double? dxBottomLeft { get; set; }

    public double? dxTopRight { get; set; }

    public double? dyBottomLeft { get; set; }

    public double? dyTopRight { get; set; }

    public byte[] oFile { get; set; } = Array.Empty<byte>();

    public string sFileDisplay { get; set; } = string.Empty;

    public string sFileName { get; set; } = string.Empty;

    public bool bVisible { get; set; }

    public double? dOpacity { get; set; }
}
