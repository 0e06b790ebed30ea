/*
 * Holds one picture row with the same columns as tblPicture, including the full image bytes, but
 * with no navigation collection to obligation links.
 */
using System;

namespace RENBEBEX.DAL
{
    public class sp_ListPicture_Result
    {
        public int lPictureID { get; set; } // lPictureID
        public string sDescription { get; set; } // sDescription
        public string sFileName { get; set; } // sFileName
        /// <summary>
        /// dX_TL, dY_TL, dZ, dX_BR and dY_BR are nullable doubles, so any of them may be missing on
        /// its own.
        /// </summary>
        public double? dX_TL { get; set; } // dX_TL
        public double? dY_TL { get; set; } // dY_TL
        public double? dZ { get; set; } // dZ
        public double? dX_BR { get; set; } // dX_BR
        public double? dY_BR { get; set; } // dY_BR
        public string sAuthor { get; set; } // sAuthor
        public DateTime? dtDate { get; set; } // dtDate
        public int bDeleted { get; set; } // bDeleted
        public DateTime? dtUpdate { get; set; } // dtUpdate
        public int? lUpdateUserID { get; set; } // lUpdateUserID
        /// <summary>
        /// The whole image is held in memory as a byte array for every listed row.
        /// </summary>
        public byte[] iPicture { get; set; } // iPicture
        public string sFileDisplay { get; set; } // sFileDisplay
        public int? CategoryId { get; set; } // CategoryId
        public byte? lStatusID { get; set; } // lStatusID
        public int? lEmbeddedFileID { get; set; } // lEmbeddedFileID
    }
}
