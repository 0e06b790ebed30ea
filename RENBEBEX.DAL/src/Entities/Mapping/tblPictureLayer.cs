/*
 * Entity row for an image layer: descriptive text, corner coordinates and size, author and date,
 * the file bytes in oFile, and the per-selection visibility rows in tblPictureLayerSelections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Mapping
{
    [Table("tblPictureLayer")]
    public partial class tblPictureLayer
    {
        public tblPictureLayer()
        {
            // The selection set starts empty, so a new layer has a usable collection.
            tblPictureLayerSelections = new HashSet<tblPictureLayerSelection>();
        }

        [Key]
        public int lPictureLayerID { get; set; }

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

        public bool bDeleted { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        /// <summary>
        /// The only string here without ?, with the same 500-character cap as sFileName.
        /// </summary>
        [StringLength(500)]
        public string sFileDisplay { get; set; }

        /// <summary>
        /// The whole file is held in this row, so loading the entity loads its bytes too unless a
        /// query projects them out.
        /// </summary>
        public byte[]? oFile { get; set; }

        public int? lSelectionID { get; set; }

        [StringLength(50)]
        public string? MD5VALUE { get; set; }

        public virtual ICollection<tblPictureLayerSelection> tblPictureLayerSelections { get; set; }
    }
}
