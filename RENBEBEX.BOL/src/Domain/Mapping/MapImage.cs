/*
 * Holds one picture overlay for the map: raw file bytes, display text, size, and the bottom-left
 * and top-right corners that place it.
 */
namespace RENBEBEX.BOL.Domain.Mapping
{
	public class MapImage
	{
		public int PictureId { get; set; }

		/// <summary>
		/// Starts as an empty array, not null.
		/// </summary>
		public byte[] File { get; set; } = Array.Empty<byte>();

		public string FileDisplay { get; set; } = string.Empty;

		public string FileName { get; set; } = string.Empty;

		public double? Height { get; set; }

		public double? Width { get; set; }

		public double? XBottomLeft { get; set; }

		public double? XTopRight { get; set; }

		public double? YBottomLeft { get; set; }

		public double? YTopRight { get; set; }

		public bool Visible { get; set; }

		public double? Opacity { get; set; }
	}
}
