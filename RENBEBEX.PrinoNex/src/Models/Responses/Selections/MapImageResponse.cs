/*
 * Describes a map image overlay: picture id, file names, size, corner coordinates, visibility,
 * opacity and file bytes.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections
{
    public class MapImageResponse
    {
        public int PictureId { get; set; }
        public string FileName { get; set; } = string.Empty;
        public string FileDisplay { get; set; } = string.Empty;
        public double? Height { get; set; }
        public double? Width { get; set; }
        /// <summary>
        /// Corners are separate nullable values; nothing here checks bottom-left against top-right.
        /// </summary>
        public double? XBottomLeft { get; set; }
        public double? XTopRight { get; set; }
        public double? YBottomLeft { get; set; }
        public double? YTopRight { get; set; }
        public bool Visible { get; set; }
        public double? Opacity { get; set; }
        /// <summary>
        /// Starts as an empty array, not null.
        /// </summary>
        public byte[] File { get; set; } = Array.Empty<byte>();
    }
}
