/*
 * Holds a picture layer's image file, bottom-left and top-right coordinates, width and height,
 * author and update details, plus fields for its link to a selection.
 */
using RENBEBEX.DAL.Entities.Mapping;
using System;

namespace RENBEBEX.BOL.ClientData.FilesAndHyperlinks
{
    public class PictureLayerShort
    {
        public PictureLayerShort()
        { }

        /// <summary>
        /// Copies each layer column from the table entity; ID, bVisible, dOpacity and
        /// bDeletedFromRelation are not set here and stay null.
        /// </summary>
        public PictureLayerShort(tblPictureLayer pItem)
        {
            this.lPictureLayerID = pItem.lPictureLayerID;
            this.sDescription = pItem.sDescription;
            this.sFileName = pItem.sFileName;
            this.dxBottomLeft = pItem.dxBottomLeft;
            this.dyBottomLeft = pItem.dyBottomLeft;
            this.dxTopRight = pItem.dxTopRight;
            this.dyTopRight = pItem.dyTopRight;
            this.dpWidth = pItem.dpWidth;
            this.dpHeight = pItem.dpHeight;
            this.sAuthor = pItem.sAuthor;
            this.dtDate = pItem.dtDate;
            this.bDeleted = pItem.bDeleted;
            this.dtUpdate = pItem.dtUpdate;
            this.lUpdateUserID = pItem.lUpdateUserID;
            this.sFileDisplay = pItem.sFileDisplay;
            // The byte array is assigned by reference, so this object and the entity share one
            // array, and changes to its contents show in both.
            this.oFile = pItem.oFile;
            this.lSelectionID = pItem.lSelectionID;
        }
        
        public int? lPictureLayerID { get; set; }
        public string sDescription { get; set; }
        public string sFileName { get; set; }

        public double? dxBottomLeft { get; set; }
        public double? dyBottomLeft { get; set; }

        public double? dxTopRight { get; set; }
        public double? dyTopRight { get; set; }

        public double? dpWidth { get; set; }
        public double? dpHeight { get; set; }

        public string sAuthor { get; set; }
        public DateTime? dtDate { get; set; }
        
        public bool bDeleted { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lUpdateUserID { get; set; }

        public string sFileDisplay { get; set; }
        public byte[] oFile { get; set; }

        public int? lSelectionID { get; set; }
        /// <summary>
        /// ID and the visibility, opacity and relation-deleted fields mirror
        /// PictureLayerSelectionShort; they hold values only when something sets them after
        /// construction.
        /// </summary>
        public int? ID { get; set; }

        public bool? bVisible { get; set; }
        public double? dOpacity { get; set; }
        /// <summary>
        /// Unlike bDeleted, this deletion marker is a nullable int rather than a bool.
        /// </summary>
        public int? bDeletedFromRelation { get; set; }
        
    }
}
