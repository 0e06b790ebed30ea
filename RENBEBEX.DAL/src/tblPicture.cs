/*
 * Entity for one picture row: description, file names, the dX_TL, dY_TL, dZ, dX_BR and dY_BR
 * values, author and date, update info, status, category and the image itself as bytes, plus the
 * tblObligation_Picture links that tie it to obligations.
 */
using System;
using System.Collections.Generic;
namespace RENBEBEX.DAL
{
    // tblPicture
    public class tblPicture
    {
        public int lPictureID { get; set; } // lPictureID (Primary key)
        public string sDescription { get; set; } // sDescription
        public string sFileName { get; set; } // sFileName
        public double? dX_TL { get; set; } // dX_TL
        public double? dY_TL { get; set; } // dY_TL
        public double? dZ { get; set; } // dZ
        public double? dX_BR { get; set; } // dX_BR
        public double? dY_BR { get; set; } // dY_BR
        public string sAuthor { get; set; } // sAuthor
        public System.DateTime? dtDate { get; set; } // dtDate
        /// <summary>
        /// bDeleted is an int, not a bool.
        /// </summary>
        public int bDeleted { get; set; } // bDeleted
        public System.DateTime? dtUpdate { get; set; } // dtUpdate
        public int? lUpdateUserID { get; set; } // lUpdateUserID
        /// <summary>
        /// The full image is stored in the entity, so loading a tblPicture loads its bytes too.
        /// </summary>
        public byte[] iPicture { get; set; } // iPicture
        public string sFileDisplay { get; set; } // sFileDisplay
        public int? CategoryId { get; set; } // CategoryId
        public byte? lStatusID { get; set; } // lStatusID
        public int? lEmbeddedFileID { get; set; } // lEmbeddedFileID

        public tblPicture()
        {
            // An empty set lets new pictures take links without a null check.
            tblObligation_Picture = new System.Collections.Generic.HashSet<tblObligation_Picture>();
        }
        public virtual ICollection<tblObligation_Picture> tblObligation_Picture { get; set; }
    }
}
