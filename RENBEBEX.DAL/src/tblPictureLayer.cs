/*
 * Maps tblPictureLayer: an image file stored as bytes with an MD5 text value, description,
 * bottom-left and top-right X/Y values, width and height, author, date and update info, and the
 * selections that show it through tblPictureLayerSelection rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
	[Table("tblPictureLayer")]
	public partial class tblPictureLayer
	{
		/// <summary>
		/// Starts the selection collection empty so a new layer can take rows straight away.
		/// </summary>
		public tblPictureLayer()
		{
			tblPictureLayerSelections = new HashSet<tblPictureLayerSelection>();
		}

		[Key]
		public int lPictureID { get; set; }

		[StringLength(500)]
		public string? sDescription { get; set; }

		[StringLength(500)]
		public string? sFileName { get; set; }

		public double? dxBottomLeft { get; set; }

		public double? dyBottomLeft { get; set; }

		public double? dxTopRight { get; set; }

		public double? dyTopRight { get; set; }

		public double? dpWidth { get; set; }

		public double? dpHeight { get; set; }

		[StringLength(50)]
		public string? sAuthor { get; set; }

		public DateTime? dtDate { get; set; }

		/// <summary>
		/// Here bDeleted is a nullable int, not a computed bool as in other tables, so it is
		/// written from code.
		/// </summary>
		public int? bDeleted { get; set; }

		public DateTime? dtUpdate { get; set; }

		public int? lUpdateUserID { get; set; }

		[StringLength(500)]
		public string? sFileDisplay { get; set; }

		public byte[]? oFile { get; set; }

		public int? lSelectionID { get; set; }

		[StringLength(50)]
		public string? MD5VALUE { get; set; }

		public virtual ICollection<tblPictureLayerSelection> tblPictureLayerSelections { get; set; }
	}
}
