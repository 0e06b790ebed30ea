/*
 * Describes a map picture layer that carries its image as a base64 string rather than bytes, with
 * corner coordinates, size, visibility and opacity.
 */
namespace RENBEBEX.BOL.Domain.Mapping
{
    public class PictureLayer
    {
        #region properties
		public string? Description { get; set; }

        public string? FileName { get; set; }

        public double? XBottomLeft { get; set; }

        public double? YBottomLeft { get; set; }

        public double? XTopRight { get; set; }

        public double? YTopRight { get; set; }

        public double? PWidth { get; set; }

        public double? PHeight { get; set; }

        public string? FileDisplay { get; set; }

        public string? PictureBase64 { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Not nullable, so an unset layer has opacity zero.
        /// </summary>
        public double Opacity { get; set; }
        #endregion
    }
}
