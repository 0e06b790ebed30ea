/*
 * A document record. It holds identifier, description and file name, an optional top-left and
 * bottom-right X/Y box with an optional Z, author and optional date, deletion flag, optional
 * update time and user, a byte array picture, display file text, and optional category, status and
 * embedded-file identifiers.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class usp_Document_List_Results
    {
        public int lDocumentId { get; set; }
        public string sDescription { get; set; }
        public string sFileName { get; set; }
        /// <summary>
        /// dX_TL and dY_TL mark the top-left corner and dX_BR and dY_BR the bottom-right; each is
        /// nullable on its own, and no ordering between corners is enforced here.
        /// </summary>
        public Nullable<double> dX_TL { get; set; }
        public Nullable<double> dY_TL { get; set; }
        public Nullable<double> dZ { get; set; }
        public Nullable<double> dX_BR { get; set; }
        public Nullable<double> dY_BR { get; set; }
        public string sAuthor { get; set; }
        public Nullable<System.DateTime> dtDate { get; set; }
        /// <summary>
        /// The only plain bool, so it reads false when unset.
        /// </summary>
        public bool bDeleted { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        /// <summary>
        /// Nullable here, whereas several other records use a non-nullable update user.
        /// </summary>
        public Nullable<int> lUpdateUserID { get; set; }
        /// <summary>
        /// Byte array reference, so it is null when no picture is set and may be large when one is.
        /// </summary>
        public byte[] iPicture { get; set; }
        public string sFileDisplay { get; set; }
        /// <summary>
        /// CategoryId, lStatusID and lEmbeddedFileID are nullable, so a document need not carry any
        /// of them.
        /// </summary>
        public Nullable<int> CategoryId { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lEmbeddedFileID { get; set; }
    }
}
