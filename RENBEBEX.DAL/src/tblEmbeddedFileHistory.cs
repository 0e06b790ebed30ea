/*
 * Maps a stored file revision: the file bytes, MD5 text of up to 50 characters, the file name,
 * optional embedded-file and auto-import IDs, and the update stamp.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblEmbeddedFileHistory")]
    public partial class tblEmbeddedFileHistory
    {
        [Key]
        public int lEmbeddedFileHistoryID { get; set; }
        public Nullable<int> lEmbeddedFileID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        /// <summary>
        /// Holds the whole file content as a byte array with no size cap, so loading a row loads
        /// the entire file.
        /// </summary>
        public byte[] oFile { get; set; }
        [StringLength(50)]
        public string sMD5 { get; set; }
        [StringLength(400)]
        public string sFileName { get; set; }
        public Nullable<int> lAutoImportID { get; set; }
    }
}
